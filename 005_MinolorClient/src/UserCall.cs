using System.Linq;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Threads;
using MinolorClient.VidyoPortalUserService;

namespace MinolorClient
{
    /// <summary>
    /// Places the call or room join that CallSource and IsConfrenceCall describe, through the
    /// portal and the engine, and reports the outcome through OnResult on a worker thread.
    /// </summary>
    public class UserCall
    {
        public enum UserCallResult
        {
            None,
            Connected,
            Failed,
            ForceMyself,
            InMeeting,
            FormFieldsEmpty
        }

        /// <summary>
        /// The dialled text: the callee's name or extension, or the room's name or extension.
        /// </summary>
        public static string CallSource { get; set; }

        /// <summary>
        /// True when CallSource names a room to join rather than a user to call.
        /// </summary>
        public static bool IsConfrenceCall { get; set; }

        protected readonly MinolorClientClass client;
        protected readonly VidyoClientAPI.VidyoClientAPI api;

        public UserCall(MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api)
        {
            this.client = client;
            this.api = api;
        }

        /// <summary>
        /// Calls the user, or joins the room, that CallSource names.
        /// </summary>
        public void Call()
        {
            string callee = CallSource;
            bool conference = IsConfrenceCall;
            ThreadManager.NewThreadStart(delegate()
            {
                OnResult(Place(callee, conference));
            });
        }

        private UserCallResult Place(string callee, bool conference)
        {
            VidyoPortalUserServiceService portal = client.PortalService;
            if (string.IsNullOrEmpty(callee))
            {
                return UserCallResult.FormFieldsEmpty;
            }
            if (portal == null)
            {
                return UserCallResult.Failed;
            }
            try
            {
                Entity entity = portal.search(new SearchRequest { Query = callee, Rooms = conference, MatchName = true, MatchExtension = true, IncludeOffline = true })
                    .FirstOrDefault(e => e.extension == callee || string.Equals(e.name, callee, System.StringComparison.OrdinalIgnoreCase));
                if (entity == null)
                {
                    return UserCallResult.Failed;
                }
                if (conference)
                {
                    // The PIN typed for the room, if any. The engine asks the portal to join, and passes
                    // the portal's refusal (locked room, wrong PIN) on through OnPortalServiceResponce.
                    string pin = CacheManager.GetJoinedRoomEntityPassword();
                    CacheManager.SetJoinedRoomId(entity.entityID);
                    api.JoinConference(portal.Url, entity.entityID, client.myAccount.displayName, pin);
                    return UserCallResult.None;
                }
                if (entity.entityID == client.myAccount.entityID)
                {
                    return UserCallResult.ForceMyself;
                }
                portal.directCall(entity.entityID);
                api.DirectCall(entity.entityID);
                return UserCallResult.None;
            }
            catch (PortalFaultException)
            {
                return UserCallResult.Failed;
            }
        }

        protected virtual void OnResult(UserCallResult result)
        {
        }
    }
}
