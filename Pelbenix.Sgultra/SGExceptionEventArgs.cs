using System;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// 데이터를 받을 때 예외를 받는 핸들러
    /// </summary>
    public class SGExceptionEventArgs : EventArgs 
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ex"></param>
        public SGExceptionEventArgs(Exception ex)
        {
            // The exception is passed as caught; it may be a parse error or
            // InvaildSGDataException.
            _exception = ex;
        }

        Exception _exception;
        /// <summary>
        /// 발생 예외
        /// </summary>
        public Exception Exception { get { return _exception; } }
    }
}
