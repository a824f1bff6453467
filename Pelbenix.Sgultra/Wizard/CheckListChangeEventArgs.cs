using System;
using System.Globalization;

namespace Pelbenix.Sgultra.Wizard
{
    /// <summary>
    /// 체크리스트가 변경될 때 발생하는 이벤트
    /// </summary>
    public class CheckListChangeEventArgs : EventArgs
    {
        int _totalCount;
        /// <summary>
        /// 전체 저장할 데이터
        /// </summary>
        public int TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }

        int _checkedCount;
        /// <summary>
        /// 체크된 전체 데이터
        /// </summary>
        public int CheckedCount
        {
            get { return _checkedCount; }
            set { _checkedCount = value; }
        }

        /// <summary>
        /// Treats a zero total as empty whatever the checked count is.
        /// </summary>
        public bool IsEmpty
        {
            get { return _totalCount == 0; }
        }

        public bool IsFullChecked
        {
            // A zero total is never full, so an empty list does not show as all checked.
            get { return _totalCount > 0 && _totalCount == _checkedCount; }
        }

        public bool IsFullUnchecked
        {
            // With a zero total this is also true, so an empty list counts as fully unchecked.
            get { return _checkedCount == 0; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="total">전체 갯수</param>
        /// <param name="check">체크된 갯수</param>
        public CheckListChangeEventArgs(int total, int check)
        {
            _totalCount = total;
            _checkedCount = check;
        }
        /// <summary>
        /// Checked/Total 형태의 문자열로 리턴
        /// </summary>
        /// <returns>인자 정보</returns>
        public override string ToString()
        {
            // For example, 3 of 10 checked gives "3/10".
            return string.Format(CultureInfo.InvariantCulture,
                "{0}/{1}", _checkedCount, _totalCount);
        }
    }
}
