namespace Minolor
{
    /// <summary>
    /// The portal address and credentials of the current sign-in (Program.login_information).
    /// </summary>
    public class LoginInformation
    {
        public string PortalAddress;
        public string UserName;
        public string Password;
    }
}
