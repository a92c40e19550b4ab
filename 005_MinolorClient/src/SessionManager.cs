using Minolor.Infrastructure.Threads;
using MinolorClient.VidyoPortalUserService;
using VidyoClient.Net.Enums;

namespace MinolorClient
{
    /// <summary>
    /// Signs the user in to the engine and the portal, fetches the user's own account and reports
    /// the end of the session. The hooks are raised on a worker thread.
    /// </summary>
    public class SessionManager
    {
        protected readonly MinolorClientClass client;
        protected readonly VidyoClientAPI.VidyoClientAPI api;

        public SessionManager(MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api)
        {
            this.client = client;
            this.api = api;
        }

        /// <summary>
        /// Signs in to the portal at portalUri; OnMyAccountReady follows on success, OnSignedOut
        /// with SignInErrorCode.InvalidCredentials when the portal refuses the user.
        /// </summary>
        public void SignIn(string portalUri, string userName, string password)
        {
            api.SignIn(portalUri, userName, password);
            ThreadManager.NewThreadStart(delegate()
            {
                // The portal's services are at an http address; a bare host name, as the user types it, is one on http.
                VidyoPortalUserServiceService portal = new VidyoPortalUserServiceService(portalUri.Contains("://") ? portalUri : "http://" + portalUri, userName, password);
                Entity account;
                try
                {
                    client.PortalToken = portal.logIn();
                    account = portal.myAccount();
                }
                catch (PortalFaultException)
                {
                    client.PortalToken = null;
                    OnSignedOut(SignInErrorCode.InvalidCredentials);
                    return;
                }
                client.PortalService = portal;
                client.myAccount = account;
                MinolorClientClass.signedIn = client;
                OnMyAccountReady(account);
            });
        }

        /// <summary>
        /// Signs off the engine and ends the portal session; OnSignedOut(0) follows.
        /// </summary>
        public void SignOut()
        {
            api.SignOff();
            ThreadManager.NewThreadStart(delegate()
            {
                client.LogOutPortal();
                OnSignedOut(0);
            });
        }

        protected virtual void OnMyAccountReady(Entity entity)
        {
        }

        protected virtual void OnSignedOut(uint error)
        {
        }
    }
}
