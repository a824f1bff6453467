namespace Ibex.core.serial
{
    /// <summary>
    /// Outcome of the last receive run, read through IbexCommnuicator.RecvResult once the worker
    /// completes.
    /// </summary>
    public enum RECV_RESULT
    {
        SUCCESS,
        FAIL,
        INVAILD_HEADER,
        CANCEL,
        CANNOT_SUPPORT_DEVICE,
        /// <summary>
        /// 가져온 것이 파일에서 가져온것
        /// </summary>
        FROM_FILE
    }

}
