using System;

namespace NorbeMex._2008.AlarmLog
{
    /// <summary>
    /// One alarm-log entry: the alarm limits of one bank at one moment, and the user who set them.
    /// </summary>
    public class AlarmLogData
    {
        private int _logNo;
        private AlarmLogType _type;
        private DateTime _logDate;
        private int _bankId;
        private String _bankName;
        private int _userNo;
        private String _userID;
        private String _userName;
        private double _impedUnit;
        private double _impedWarn;
        private double _impedBad;
        private double _voltUnder;
        private double _voltOver;
        private double _tempOver;

        public AlarmLogData(AlarmLogType type, DateTime logDate, int bankId, String bankName,
            int userNo, String userID, String userName)
        {
            _type = type;
            _logDate = logDate;
            _bankId = bankId;
            _bankName = bankName;
            _userNo = userNo;
            _userID = userID;
            _userName = userName;
        }

        /// <summary>Row number in the log database; 0 for an entry not read from it.</summary>
        public int LogNo { get { return _logNo; } set { _logNo = value; } }
        public AlarmLogType Type { get { return _type; } set { _type = value; } }
        public DateTime LogDate { get { return _logDate; } set { _logDate = value; } }
        public int BankId { get { return _bankId; } set { _bankId = value; } }
        public String BankName { get { return _bankName; } set { _bankName = value; } }
        public int UserNo { get { return _userNo; } set { _userNo = value; } }
        public String UserID { get { return _userID; } set { _userID = value; } }
        public String UserName { get { return _userName; } set { _userName = value; } }
        public double ImpedUnit { get { return _impedUnit; } set { _impedUnit = value; } }
        public double ImpedWarn { get { return _impedWarn; } set { _impedWarn = value; } }
        public double ImpedBad { get { return _impedBad; } set { _impedBad = value; } }
        public double VoltUnder { get { return _voltUnder; } set { _voltUnder = value; } }
        public double VoltOver { get { return _voltOver; } set { _voltOver = value; } }
        public double TempOver { get { return _tempOver; } set { _tempOver = value; } }

        /// <summary>
        /// True when both entries name the same bank (type, id, name) with the same six limits.
        /// Time and user are not compared.
        /// </summary>
        public bool EqualValue(AlarmLogData other)
        {
            if (other == null) return false;
            return _type == other._type
                && _bankId == other._bankId
                && String.Equals(_bankName, other._bankName)
                && _impedUnit == other._impedUnit
                && _impedWarn == other._impedWarn
                && _impedBad == other._impedBad
                && _voltUnder == other._voltUnder
                && _voltOver == other._voltOver
                && _tempOver == other._tempOver;
        }
    }
}
