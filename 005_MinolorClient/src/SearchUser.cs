using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Minolor.Infrastructure.Threads;
using MinolorClient.VidyoPortalUserService;

namespace MinolorClient
{
    /// <summary>
    /// Directory search on the portal, for users and rooms. Each search runs on its own worker
    /// thread and reports once through its callback with the list (null when the portal gave
    /// none) and the time it took; a cancelled search does not report.
    /// </summary>
    public class SearchUser
    {
        public delegate void OnSearchCompleted(List<Entity> entities, TimeSpan searchTime);

        /// <summary>
        /// Which fields a search term is matched against.
        /// </summary>
        public enum UserFilterType
        {
            All,
            Name,
            Extension,
            NameAndPhone
        }

        /// <summary>
        /// The searcher the program made last.
        /// </summary>
        public static SearchUser Instance { get; private set; }

        internal readonly MinolorClientClass client;
        private int userSearch;
        private int roomSearch;
        private bool aborted;

        public SearchUser(MinolorClientClass client)
        {
            this.client = client;
            Instance = this;
        }

        /// <summary>
        /// Lists every room.
        /// </summary>
        public void SearchRoom(OnSearchCompleted callback, int filter, bool includeOffline)
        {
            SearchRoom(string.Empty, callback, filter, includeOffline, false);
        }

        /// <summary>
        /// Searches the rooms by name or extension.
        /// </summary>
        public void SearchRoom(string text, OnSearchCompleted callback, int filter, bool includeOffline, bool matchEmail)
        {
            int search = Interlocked.Increment(ref roomSearch);
            Search(client.PortalService, Request(text, true, filter, includeOffline, matchEmail), callback, () => !aborted && search == roomSearch);
        }

        /// <summary>
        /// Searches the users; includeOffline also gives the users who are offline, matchEmail also
        /// matches their e-mail addresses.
        /// </summary>
        public void GetSearchResultAsync(string text, OnSearchCompleted callback, int filter, bool includeOffline, bool matchEmail)
        {
            int search = Interlocked.Increment(ref userSearch);
            Search(client.PortalService, Request(text, false, filter, includeOffline, matchEmail), callback, () => !aborted && search == userSearch);
        }

        /// <summary>
        /// Drops the result of the user search in progress.
        /// </summary>
        public void CancelSearch()
        {
            Interlocked.Increment(ref userSearch);
        }

        /// <summary>
        /// Drops the result of the room search in progress, whose rooms' conference states are
        /// out of date once the search text changes.
        /// </summary>
        public void ResetUserInConference()
        {
            Interlocked.Increment(ref roomSearch);
        }

        /// <summary>
        /// Drops every search in progress; none reports after this.
        /// </summary>
        public void Abort()
        {
            aborted = true;
        }

        /// <summary>
        /// Searches the users of source's portal session by name, extension and phone.
        /// </summary>
        public static void GetUserByMixSearch(MinolorClientClass source, string text, OnSearchCompleted callback, int filter, bool includeOffline, bool matchEmail)
        {
            Search(source.PortalService, Request(text, false, filter, includeOffline, matchEmail), callback, () => true);
        }

        /// <summary>
        /// Looks up one user or room by its entity id. The lookup is not timed: it reports with
        /// TimeSpan.Zero, and with an empty list when the portal does not know the id.
        /// </summary>
        public static void GetSingleUser(VidyoPortalUserServiceService portal, string entityID, OnSearchCompleted callback)
        {
            ThreadManager.NewThreadStart(delegate()
            {
                List<Entity> entities = new List<Entity>();
                try
                {
                    entities.Add(portal.searchByEntityID(entityID));
                }
                catch (PortalFaultException)
                {
                }
                callback(entities, TimeSpan.Zero);
            });
        }

        private static SearchRequest Request(string text, bool rooms, int filter, bool includeOffline, bool matchEmail)
        {
            UserFilterType type = (UserFilterType)filter;
            return new SearchRequest
            {
                Query = text,
                Rooms = rooms,
                MatchName = type != UserFilterType.Extension,
                MatchExtension = type != UserFilterType.Name,
                MatchEmail = matchEmail,
                IncludeOffline = includeOffline
            };
        }

        private static void Search(VidyoPortalUserServiceService portal, SearchRequest request, OnSearchCompleted callback, Func<bool> current)
        {
            ThreadManager.NewThreadStart(delegate()
            {
                Stopwatch watch = Stopwatch.StartNew();
                List<Entity> entities = null;
                if (portal != null)
                {
                    try
                    {
                        entities = portal.search(request).ToList();
                    }
                    catch (PortalFaultException)
                    {
                    }
                }
                // A zero time tells the callers that no result came, so a result carries at least
                // one tick.
                TimeSpan time = TimeSpan.FromTicks(Math.Max(1, watch.Elapsed.Ticks));
                if (current())
                {
                    callback(entities, time);
                }
            });
        }
    }
}
