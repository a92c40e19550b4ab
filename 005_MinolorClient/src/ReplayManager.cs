using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Minolor.Infrastructure.Threads;
using MinolorClient.CustomException;
using MinolorClient.VidyoPortalUserService;
using MinolorClient.VidyoReplayService;

namespace MinolorClient
{
    /// <summary>
    /// Client of the replay service: lists, renames, deletes and downloads the user's recordings.
    /// Each request runs on a worker thread and reports through its callback.
    /// </summary>
    public class ReplayManager
    {
        public delegate void OnRecordsReady(Record[] records);

        private readonly VidyoReplayServiceService service;
        private int request;

        /// <summary>
        /// InvalidUrlException when replayUrl is not an http or https address.
        /// </summary>
        public ReplayManager(string token, string replayUrl)
        {
            service = new VidyoReplayServiceService(Check(replayUrl), token);
        }

        /// <summary>
        /// Lists the recordings whose names contain searchText; null when the service refuses.
        /// </summary>
        public void GetRecords(string searchText, Action<Record[]> onSuccess)
        {
            int current = Interlocked.Increment(ref request);
            ThreadManager.NewThreadStart(delegate()
            {
                Record[] records = Records(service, searchText);
                if (current == request)
                {
                    onSuccess(records);
                }
            });
        }

        public void Delete(int recordId, Action onDone)
        {
            ThreadManager.NewThreadStart(delegate()
            {
                try
                {
                    service.deleteRecord(recordId);
                }
                catch (PortalFaultException)
                {
                }
                onDone();
            });
        }

        public void Rename(int recordId, string newName, Action onDone)
        {
            ThreadManager.NewThreadStart(delegate()
            {
                try
                {
                    service.updateRecord(recordId, newName);
                }
                catch (PortalFaultException)
                {
                }
                onDone();
            });
        }

        /// <summary>
        /// Drops the result of the record list in progress.
        /// </summary>
        public void Cancel()
        {
            Interlocked.Increment(ref request);
        }

        /// <summary>
        /// Lists the signed-in user's recordings, newest first, from the replay service of the
        /// user's portal.
        /// </summary>
        public static void GetRecords(string downloadFolder, OnRecordsReady callback)
        {
            VidyoReplayServiceService replay = SignedInService();
            ThreadManager.NewThreadStart(delegate()
            {
                callback(Records(replay, null));
            });
        }

        /// <summary>
        /// Downloads the signed-in user's recording recordId into folder as fileName (the
        /// recording's own name when fileName is empty). owner is the window the download is for.
        /// </summary>
        public static void DownloadRecord(string folder, int recordId, string fileName, ISynchronizeInvoke owner)
        {
            VidyoReplayServiceService replay = SignedInService();
            ThreadManager.NewThreadStart(delegate()
            {
                Record record = Records(replay, null).First(r => r.id == recordId);
                string link = record.DownloadLink;
                string name = string.IsNullOrEmpty(fileName) ? record.RecordName : fileName;
                Directory.CreateDirectory(folder);
                using (WebClient web = new WebClient())
                {
                    web.DownloadFile(link, Path.Combine(folder, name + Path.GetExtension(new Uri(link).AbsolutePath)));
                }
            });
        }

        private static Record[] Records(VidyoReplayServiceService replay, string searchText)
        {
            try
            {
                return replay.getRecords(searchText);
            }
            catch (PortalFaultException)
            {
                return null;
            }
        }

        private static VidyoReplayServiceService SignedInService()
        {
            MinolorClientClass client = MinolorClientClass.signedIn;
            VidyoPortalUserServiceService portal = client == null ? null : client.PortalService;
            return new VidyoReplayServiceService(Check(portal == null ? null : portal.Url), client.PortalToken);
        }

        private static string Check(string url)
        {
            Uri address;
            if (!Uri.TryCreate(url, UriKind.Absolute, out address) || (address.Scheme != Uri.UriSchemeHttp && address.Scheme != Uri.UriSchemeHttps))
            {
                throw new InvalidUrlException(url);
            }
            return url;
        }
    }
}
