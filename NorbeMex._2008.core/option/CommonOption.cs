using System.Threading;
using System.Globalization;

namespace NorbeMex._2008.core.option
{
    /// <summary>
    /// Single shared settings object. All code reads and writes the same instance through Instance,
    /// so a change made here applies program-wide.
    /// </summary>
    public class CommonOption
    {
        /// <summary>
        /// The CultureType setter assigns these two objects to the thread's UI culture. The same
        /// instances are reused on every switch.
        /// </summary>
        public static CultureInfo EnglishCulture = new CultureInfo("en-US");
        public static CultureInfo KoreanCulture = new CultureInfo("ko-KR");

        public enum CULTURETYPE
        {
            DEFAULT,
            ENGLISH,
            KOREAN
        };

        public enum TEMPTYPE
        { 
            CELSIUS, 
            FAHRENHEIT 
        };

        public enum REPORT_TYPE
        {
            ELDELIO_ENG,
            ELDELIO_KOR,
            MIVETO,
            DALTETEC,
            ANSYSReport,
            CrystalReport,
            NOT_USE_REPORT,
            USE_REPORT_SET_C
        };

        /// <summary>
        /// Created lazily on the first read of Instance. The private constructor keeps this the
        /// only instance.
        /// </summary>
        static CommonOption _instance = null;

        private CommonOption()
        {
        }

        public static CommonOption Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CommonOption();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Starts as CELSIUS, the first enum value, so IsFahrenheitTemp is false until TempType is
        /// set.
        /// </summary>
        TEMPTYPE _tempType;
        /// <summary>
        /// Starts as ENGLISH without going through the setter, so the thread's UI culture is left
        /// unchanged until CultureType is assigned.
        /// </summary>
        CULTURETYPE _cultureType = CULTURETYPE.ENGLISH;
        bool _isSupportIBEX2000;
        bool _isSupportExcelImport;
        bool _isSupportUserAuth;
        bool _isSupportalarmLog;
        bool _isSupportSG;
        bool _isSupportTester;
        bool _supportEditTemp;
        /// <summary>
        /// Starts as ELDELIO_ENG, the first enum value, until ReportType is set.
        /// </summary>
        REPORT_TYPE _reportType;

        /// <summary>
        /// 온도표시(섭씨, 화씨)
        /// </summary>
        public TEMPTYPE TempType { get { return _tempType; } set { _tempType = value; } }

        /// <summary>
        /// 화씨온도를 출력 할지 여부
        /// </summary>
        public bool IsFahrenheitTemp { get { return _tempType == TEMPTYPE.FAHRENHEIT; } }

        /// <summary>
        /// 언어 또는 지역 문화권
        /// </summary>
        public CULTURETYPE CultureType 
        { 
            get { 
                return _cultureType; 
            } 
            set {
                _cultureType = value;

                // DEFAULT and ENGLISH both select en-US. Any other value, KOREAN included, selects
                // ko-KR. Only the calling thread's UI culture changes; other threads keep their
                // own.
                if (CommonOption.Instance.CultureType == CULTURETYPE.DEFAULT || CommonOption.Instance.CultureType == CULTURETYPE.ENGLISH)
                {
                    Thread.CurrentThread.CurrentUICulture = CommonOption.EnglishCulture;
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = CommonOption.KoreanCulture;
                }
            } 
        }

        /// <summary>
        /// IBEX 2000 / Exmons Pro + S/W
        /// </summary>
        public bool isExmonsProPlus { get { return _isSupportIBEX2000; } set { _isSupportIBEX2000 = value; } }
        /// <summary>
        /// EXCEL 설정기능 지원여부
        /// </summary>
        public bool IsSupportExcelImport { get { return _isSupportExcelImport; } set { _isSupportExcelImport = value; } }
        /// <summary>
        /// 사용자 권한 인증 기능 사용여부
        /// </summary>
        public bool IsSupportUserAuth { get { return _isSupportUserAuth; } set { _isSupportUserAuth = value; } }
        /// <summary>
        /// 알람로그 기능 지원여부 
        /// </summary>
        public bool IsSupportalarmLog { get { return _isSupportalarmLog; } set { _isSupportalarmLog = value; } }
        /// <summary>
        /// 단말기 S/G 목적 설정 기능 지원 유무
        /// </summary>
        public bool IsSupportSG { get { return _isSupportSG; } set { _isSupportSG = value; } }
        /// <summary>
        /// E6000 시험기 지원여부
        /// </summary>
        public bool IsSupportTester { get { return _isSupportTester; } set { _isSupportTester = value; } }
        /// <summary>
        /// 단말기 온도구간 편집 기능 사용 여부.
        /// </summary>
        public bool SupportEditTemp { get { return _supportEditTemp; } set { _supportEditTemp = value; } }
        /// <summary>
        /// 온도결과보고서 출력 형식.
        /// </summary>
        public REPORT_TYPE ReportType { get { return _reportType; } set { _reportType = value; } }
    }
}
