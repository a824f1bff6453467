using System;

namespace NorbeMex._2008.core
{
    /// <summary> 현재 잘라내기,복사,붙여넣기 여부를 관리하기 위함 </summary>
    public enum CopyState
    {
        /// <summary> 아무것도 아님 </summary>
        NONE,
        /// <summary> 복사 </summary>
        COPY,
        /// <summary> 잘라내기 </summary>
        MOVE,
        /// <summary> 붙여넣기 </summary>
        PASTE
    }


    /// <summary> 현재 잘라내기,복사,붙여넣기 여부 관리 </summary>
    public class CopyStater
    {
        /// <summary>
        /// Defaults to NONE, so a new instance reports isRunning as false.
        /// </summary>
        private CopyState _copyState;
        /// <summary> 상태 상태정보 </summary>
        public CopyState CopyState
        {
            get { return _copyState; }
            set { _copyState = value; }
        }

        /// <summary> 잘라내기, 복사, 붙여넣기에서 하나의 상태가 수행중인지 여부 체크 </summary>
        public Boolean isRunning
        {
            get
            {
                // COPY, MOVE and PASTE all count as running.
                if (CopyState == CopyState.NONE)
                    return false;
                return true;
            }
        }
    }
}
