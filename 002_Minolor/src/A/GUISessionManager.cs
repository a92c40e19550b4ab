/*
 * Completes sign-in and sign-out for the GUI. When the account entity arrives, it marks the user
 * signed in and caches the display name. It updates the shared model flags and saves the login
 * through both LoginManager and OptionManager. It then asks the portal whether recording profiles
 * exist and stores the portal service URL. Any exception goes to Program's handlers, so later
 * steps are skipped. For example, if getRecordingProfiles throws, the credentials are already
 * saved but EnableMeetingRecording and ReplayApiUrl are not. Sign-out clears the signing-in flag
 * and forwards the error to the client.
 */
namespace A
{
    using Program = Minolor.Program;
    using System;
    using MinolorClient.VidyoPortalUserService;
    using MinolorClient;
    using Minolor.Business.Login;
    using Minolor.Business.Options;

    internal class GUISessionManager : SessionManager
    {
        private readonly LoginManager loginManager;
        private readonly OptionManager optionManager;

        public GUISessionManager(MinolorClient.MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api) : base(client, api)
        {
            this.loginManager = new LoginManager();
            this.optionManager = new OptionManager();
        }

        protected override void OnMyAccountReady(Entity entity)
        {
            try
            {
                // These two are set before anything that can throw, so the user counts as signed
                // in even if a later step fails.
                Program.myEntity = entity;
                Program.signedin = true;
                // The name the engine shows for the user in a conference.
                Minolor.Infrastructure.Cache.CacheManager.SetMyVidyoUserName(entity.displayName);

                Minolor.Models.MinolorModel.PortalAddress = Program.login_information.PortalAddress;
                
                Minolor.Models.MinolorModel.IsSigningIn = false;

                Minolor.Models.MinolorModel.IsGuest = false;

                this.loginManager.SaveLogin(Program.login_information.PortalAddress,
                Program.login_information.UserName, Program.login_information.Password);

                JT.GA(Program.login_information.UserName);

                this.optionManager.SetOption(Options.Password, Program.login_information.Password);
                this.optionManager.SetOption(Options.PortalAddress, Program.login_information.PortalAddress);
                this.optionManager.SetOption(Options.UserName, Program.login_information.UserName);
                // Whether the portal records (it has recording profiles), and its replay service, which is at the portal's address.
                this.optionManager.SetOption(Options.EnableMeetingRecording, client.PortalService.getRecordingProfiles().Length > 0 ? Minolor.ProtocolValues.True : string.Empty);
                this.optionManager.SetOption(Options.ReplayApiUrl, client.PortalService.Url);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        protected override void OnSignedOut(uint error)
        {
            Minolor.Models.MinolorModel.IsSigningIn = false;
            
            // The engine's error code is passed through unchanged, but the cause is always
            // reported as Closed, whatever the error.
            Program.client.NotifySignedOut(error, VidyoClient.Net.Enums.VidyoClientSignedOutCause.Closed);
        }

    }
}
