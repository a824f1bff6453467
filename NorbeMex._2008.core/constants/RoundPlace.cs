namespace NorbeMex._2008.core.constants
{
    /// <summary>
    /// 각 필드별 반올림 위치
    /// </summary>
    public struct RoundPlace
    {
        /// <summary> 접촉 저항 </summary>
        public static readonly int CONNECTION = 1;
        /// <summary> 절연 저항 값 </summary>
        public static readonly int IMPEDANCE = 3;

        // -------------기본값-------------

        /// <summary> 전압 계산 저항 R2 </summary>
        public static readonly int OHM = 2;

        /// <summary> 전압 표준 범위 V1 </summary>
        public static readonly int VOLT = 2;

        /// <summary> 온도 </summary>
        public static readonly int TEMP = 1;
    }
}
