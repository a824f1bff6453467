namespace Pelbenix.Sgultra
{
    /// <summary>
    /// 시리얼 통신의 결과
    /// </summary>
    public enum SerialResult
    {
        /// <summary>
        /// 통신이 취소
        /// </summary>
        Cancel,
        /// <summary>
        /// 통신 완료
        /// </summary>
        OK
    }
}
