using System;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// 기다릴 때 사용하는 이벤트 핸들러
    /// 취소속성을 가지고 있으며 SerialRead() 중에 발생한다
    /// </summary>
    public class IdleEventArgs : EventArgs
    {
        /// <summary>
        /// The argument is the quiet time since the last data; the handler decides when to give up.
        /// </summary>
        public IdleEventArgs(long elapsedMilliseconds)
        {
            _elapsedMilliseconds = elapsedMilliseconds;
        }

        bool _cancel;
        /// <summary>
        /// 취소 여부, 참 (true) 이면 통신을 취소한다.
        /// </summary>
        public bool Cancel
        {
            // Setting true cancels the transfer, and SerialStartTransfer then returns Cancel.
            get { return _cancel; }
            set { _cancel = value; }
        }
        long _elapsedMilliseconds;
        public long ElapsedMilliseconds
        {
            get { return _elapsedMilliseconds; }
        }
    }
}
