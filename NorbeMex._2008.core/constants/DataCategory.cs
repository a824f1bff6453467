namespace NorbeMex._2008.core.constants
{
    /// <summary>
    /// 데이터의 범주
    /// </summary>
    public enum DataCategory
    {
        /// <summary> 저항값 범주 </summary>
        RESISTANCE = 0,

        /// <summary> 연결상태(접촉저항)값 범주 </summary>
        CONNECTION = 1
    }
}
