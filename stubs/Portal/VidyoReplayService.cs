// Stand-in for the conferencing portal's replay web service (the VidyoReplayService SOAP proxy): the
// Record data type and the record calls the client library makes, answered in process from
// PortalDirectory.Current for the user whose portal session token the proxy carries.
using System;
using System.Linq;
using MinolorClient.VidyoPortalUserService;

namespace MinolorClient.VidyoReplayService
{
    public class Record
    {
        public int id;
        public string RecordName;
        public DateTime RecordTime;
        public string DownloadLink;

        public int RecordId { get { return id; } set { id = value; } }
    }

    public class VidyoReplayServiceService
    {
        public string Url;
        public string Token;

        public VidyoReplayServiceService(string url, string token)
        {
            Url = url;
            Token = token;
        }

        private string Owner(PortalDirectory directory)
        {
            string owner;
            if (Token == null || !directory.Tokens.TryGetValue(Token, out owner))
            {
                throw new PortalFaultException("Not signed in");
            }
            return owner;
        }

        private PortalRecord Find(PortalDirectory directory, int recordId)
        {
            string owner = Owner(directory);
            PortalRecord record = directory.Records.FirstOrDefault(r => r.Id == recordId && PortalDirectory.Same(r.Owner, owner));
            if (record == null)
            {
                throw new PortalFaultException("Unknown record " + recordId);
            }
            return record;
        }

        public Record[] getRecords(string query)
        {
            PortalDirectory directory = PortalDirectory.Current;
            lock (directory.Lock)
            {
                string owner = Owner(directory);
                return directory.Records
                    .Where(r => PortalDirectory.Same(r.Owner, owner) && (string.IsNullOrEmpty(query) || r.Name.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderByDescending(r => r.Time)
                    .Select(r => new Record { id = r.Id, RecordName = r.Name, RecordTime = r.Time, DownloadLink = r.Link })
                    .ToArray();
            }
        }

        public void deleteRecord(int recordId)
        {
            PortalDirectory directory = PortalDirectory.Current;
            lock (directory.Lock)
            {
                directory.Records.Remove(Find(directory, recordId));
            }
        }

        public void updateRecord(int recordId, string name)
        {
            PortalDirectory directory = PortalDirectory.Current;
            lock (directory.Lock)
            {
                if (string.IsNullOrEmpty(name))
                {
                    throw new PortalFaultException("Empty record name");
                }
                Find(directory, recordId).Name = name;
            }
        }
    }
}
