/*
 * Creates one shared instance on first use, whose Init turns logging off for IasServer and on for
 * the other protocol classes.
 */
namespace GalveRel
{
    public class LogOption
    {
        static LogOption _instance;
        private LogOption()
        {
        }
        public static LogOption Instance
        {
            get
            {
                // The private constructor means this is the only place an instance is made.
                if (_instance == null)
                {
                    _instance = new LogOption();
                }
                return _instance;
            }
        }

        public void Init()
        {
            IasServer._log.Enable = false;
            IrSerial._log.Enable = true;
            GalveRel.OBEX.IrObex._log.Enable = true;
            LmpStation._log.Enable = true;
            GalveRel.TTP.TtpConnection._log.Enable = true;
            Lap._log.Enable = true;
            LmpConnection._log.Enable = true;
        }
    }
}
