using Minolor.Infrastructure.Threads;
using MinolorClient.VidyoPortalUserService;

namespace MinolorClient
{
    /// <summary>
    /// The signed-in user's account on the portal: the password change, reported through the two
    /// hooks on a worker thread.
    /// </summary>
    public class UserAccount
    {
        protected readonly MinolorClientClass client;

        public UserAccount(MinolorClientClass client)
        {
            this.client = client;
        }

        /// <summary>
        /// Changes the password on the portal; the portal checks oldPassword.
        /// </summary>
        public void ChangePassword(string oldPassword, string newPassword)
        {
            ThreadManager.NewThreadStart(delegate()
            {
                VidyoPortalUserServiceService session = client.PortalService;
                if (session == null)
                {
                    OnPasswordChangedFailed();
                    return;
                }
                try
                {
                    new VidyoPortalUserServiceService(session.Url, session.UserName, oldPassword).updatePassword(newPassword);
                }
                catch (PortalFaultException)
                {
                    OnPasswordChangedFailed();
                    return;
                }
                session.Password = newPassword;
                OnPasswordChangedSuccessfull();
            });
        }

        protected virtual void OnPasswordChangedSuccessfull()
        {
        }

        protected virtual void OnPasswordChangedFailed()
        {
        }
    }
}
