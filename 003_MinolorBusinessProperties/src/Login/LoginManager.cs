using System.Collections.Generic;
using System.Linq;

using MinolorClient;

namespace Minolor.Business.Login
{
    /// <summary>
    /// The sign-ins remembered for the login page's lists, kept in the login history of the local
    /// database. The company is the portal address, the corporate name the user name.
    /// </summary>
    public class LoginManager
    {
        private static readonly LoginManager instance = new LoginManager();

        /// <summary>
        /// Shared by every instance: the login page sets it, the session manager's own instance
        /// saves the sign-in.
        /// </summary>
        private static bool rememberMe = true;

        public static LoginManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Each company signed in to once, the latest first.
        /// </summary>
        public List<string> GetCompanyCPNList()
        {
            return LatestFirst().Select(login => login.Key).Distinct().ToList();
        }

        /// <summary>
        /// Each corporate name signed in with at the company once, the latest first.
        /// </summary>
        public List<string> GetCorporateNameList(string company)
        {
            return LatestFirst().Where(login => login.Key == company).Select(login => login.Value).Distinct().ToList();
        }

        /// <summary>
        /// Whether the next sign-in is remembered in the lists.
        /// </summary>
        public void SetRememberMe(bool remember)
        {
            rememberMe = remember;
        }

        /// <summary>
        /// Remembers a successful sign-in unless remember-me is off. The password is not kept
        /// here: the login page restores it from the Password option.
        /// </summary>
        public void SaveLogin(string portalAddress, string userName, string password)
        {
            if (rememberMe)
                History().AddLogin(portalAddress, userName);
        }

        private static IEnumerable<KeyValuePair<string, string>> LatestFirst()
        {
            List<KeyValuePair<string, string>> logins = History().GetLogins();
            logins.Reverse();
            return logins;
        }

        private static LoginHistoryManager History()
        {
            return new LoginHistoryManager(MinolorClientClass.Current, MinolorClientClass.Current.vidyoAPI);
        }
    }
}
