namespace Minolor.Business.Login
{
    public static class LoginOperation
    {
        /// <summary>
        /// Keeps the credentials for the session (a licence renewal signs in again with them) and
        /// asks the engine to sign in to the company's portal; the engine answers with OnLogIn /
        /// OnSignedIn or OnSignedOut.
        /// </summary>
        public static void Start(bool auto, string company, string corporateName, string password)
        {
            GlobalResource.IsAutoLoginEnabled = auto;
            GlobalResource.UserInfo.PortalUrl = company;
            GlobalResource.UserInfo.UserName = corporateName;
            GlobalResource.UserInfo.Password = password;
            Program.vidyoClientAPI.SignIn(company, corporateName, password);
        }
    }
}
