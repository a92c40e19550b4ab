using Minolor.Infrastructure.Threads;
using MinolorClient.VidyoPortalUserService;

namespace MinolorClient.Core
{
    /// <summary>
    /// Access to the portal for the pages: the provider of user search and room invitations.
    /// </summary>
    public static class AM
    {
        private static readonly PortalProvider provider = new PortalProvider();

        public static PortalProvider getProvider()
        {
            return provider;
        }
    }

    /// <summary>
    /// User search through SearchUser.Instance, and invitations to a room on the portal session
    /// of SearchUser.Instance's client.
    /// </summary>
    public class PortalProvider
    {
        public void SearchUsers(SearchUser.OnSearchCompleted callback, int filter, bool includeOffline)
        {
            SearchUser.Instance.GetSearchResultAsync(string.Empty, callback, filter, includeOffline, false);
        }

        public void SearchUsers(string text, SearchUser.OnSearchCompleted callback, int filter, bool includeOffline, bool matchEmail)
        {
            SearchUser.Instance.GetSearchResultAsync(text, callback, filter, includeOffline, matchEmail);
        }

        public void CancelSearch()
        {
            SearchUser.Instance.CancelSearch();
        }

        /// <summary>
        /// Invites the user whose entity id, or name or extension, is invitee into the room; on a
        /// worker thread when inBackground is true.
        /// </summary>
        public void InviteUserToRoom(string roomID, string invitee, bool inBackground)
        {
            VidyoPortalUserServiceService portal = SearchUser.Instance.client.PortalService;
            if (inBackground)
            {
                ThreadManager.NewThreadStart(delegate()
                {
                    Invite(portal, roomID, invitee);
                });
            }
            else
            {
                Invite(portal, roomID, invitee);
            }
        }

        private static void Invite(VidyoPortalUserServiceService portal, string roomID, string invitee)
        {
            try
            {
                portal.inviteToConference(roomID, invitee);
            }
            catch (PortalFaultException)
            {
            }
        }
    }
}
