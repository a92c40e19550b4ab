namespace Minolor.Business.Login
{
    public static class LoginOperation
    {
        /// <summary>
        /// Keeps the credentials of the sign-in (a licence renewal signs in again with them, the
        /// session manager saves them once the account is ready) and signs in to the company's
        /// portal through the session manager, which signs the engine in too; the engine answers
        /// with OnLogIn / OnSignedIn or OnSignedOut.
        /// </summary>
        public static void Start(bool auto, string company, string corporateName, string password)
        {
            GlobalResource.IsAutoLoginEnabled = auto;
            Program.login_information.PortalAddress = company;
            Program.login_information.UserName = corporateName;
            Program.login_information.Password = password;
            Program.sessionManager.SignIn(company, corporateName, password);
        }
    }
}
