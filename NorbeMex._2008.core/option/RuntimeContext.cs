using System.ComponentModel;

namespace NorbeMex._2008.core.option
{
    /// <summary> 프로그램 수행 중 상시 유지할 정보와 액션을 모아놓음 </summary>
    public class RuntimeContext
    {
        /// <summary>
        /// Singleton 저스트 인 타임 방식으로 처리
        /// </summary>
        private class Singleton
        {
            // Private Constructor
            private Singleton() { } // 생성되지 않도록 기본 생성자 정의 바로 아래 클래스의 유일한 인스턴스 변수 선언한다. 
            /// <summary>
            /// A nested class holds the instance so it is built on first access to Default. The CLR
            /// type initializer makes this creation thread-safe.
            /// </summary>
            internal static readonly RuntimeContext Value = new RuntimeContext();
        }

        /// <summary>
        /// 유일한 인스턴스를 반환한다.
        /// </summary>
        public static RuntimeContext Default
        {
            get
            {
                return Singleton.Value;
            }
        }

        /// <summary> 연결점 상태을 스레드로 계속 검사하기 위한 Worker </summary>
        public BackgroundWorker CheckAllStateWorker { get; set; }

        /// <summary> 연결점 상태 체크 　중지 </summary>
        public void StopCheckAllState()
        {
            // CancelAsync throws unless WorkerSupportsCancellation is set, so this returns
            // silently instead. The worker's DoWork must check CancellationPending for the stop to
            // take effect.
            if (CheckAllStateWorker == null || !CheckAllStateWorker.WorkerSupportsCancellation)
                return;
            CheckAllStateWorker.CancelAsync();
        }

        /// <summary> 연결점 상태 체크 시작</summary>
        public bool StartCheckAllState()
        {
            if (CheckAllStateWorker == null)
                return false;

            // RunWorkerAsync throws while the worker is busy, so a second start returns false.
            if (CheckAllStateWorker.IsBusy)
                return false;

            CheckAllStateWorker.RunWorkerAsync();
            return true;
        }
    }
}
