using System;
using System.Diagnostics;

namespace NorbeMex._2008.core
{
    /// <summary> 스톱워치 도우미 </summary>
    public class StopwatchHelper
    {
        /// <summary>
        /// Both arrays are sized once in the constructor. Any index outside 0..capa-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private readonly Stopwatch[] _swArray = null;
        private readonly string[] _nameArray = null;

        /// <summary> 생성자 </summary>
        public StopwatchHelper(int capa)
        {
            _swArray = new Stopwatch[capa];
            _nameArray = new string[capa];
            // Every slot is filled here, so Start, Stop and Print never meet a null stopwatch.
            for (int i = 0; i < capa; i++)
            {
                _swArray[i] = new Stopwatch();
            }
        }

        /// <summary> [특정인덱스] 스톱워치 시작 </summary>
        public void Start(int index, string name)
        {
            _nameArray[index] = name;
            // Stopwatch.Start resumes without resetting, so a reused index accumulates elapsed
            // time across runs. The name is overwritten each time.
            _swArray[index].Start();
        }

        /// <summary> [특정인덱스] 스톱워치 중지 </summary>
        public void Stop(int index)
        {
            _swArray[index].Stop();
        }

        /// <summary> [특정인덱스] 스톱워치 출력 </summary>
        public string Print(int index)
        {
            // Before Start is called for an index, the name is null and prints as empty.
            return String.Format("{0} - {1:##,0} ms", _nameArray[index], _swArray[index].ElapsedMilliseconds);
        }

        /// <summary> [특정인덱스] 스톱워치 중지 & 출력 </summary>
        public string StopAndPirnt(int index)
        {
            // The order matters: stop first, so the printed time does not include the formatting.
            Stop(index);
            return Print(index);
        }
    }
}
