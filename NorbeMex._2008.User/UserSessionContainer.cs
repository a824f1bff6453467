namespace NorbeMex._2008.User
{
    /// <summary>
    /// Holds the session of the user logged on to this program; LogOnForm sets it.
    /// </summary>
    public class UserSessionContainer
    {
        private static readonly UserSessionContainer _instance = new UserSessionContainer();

        private UserSession _localUserSession;

        private UserSessionContainer()
        {
        }

        public static UserSessionContainer Instance
        {
            get { return _instance; }
        }

        public UserSession LocalUserSession
        {
            get { return _localUserSession; }
            set { _localUserSession = value; }
        }
    }
}
