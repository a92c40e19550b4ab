using System;
using System.Collections.Generic;
using System.Linq;

namespace MinolorClient
{
    /// <summary>
    /// Instant messages of the conference, carried by the engine's group and private chat. Keeps
    /// each contact's conversation and the count of messages that arrived and are not read yet.
    /// </summary>
    public class IMManager
    {
        protected readonly MinolorClientClass client;
        protected readonly VidyoClientAPI.VidyoClientAPI api;
        private readonly List<KeyValuePair<string, string>> messages = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Raised with the contact's display name and the line to show when a message arrives.
        /// </summary>
        public event Action<string, string> MessageReceived;

        /// <summary>
        /// Raised with the new unread count when it changes.
        /// </summary>
        public event Action<int> UnreadCountChanged;

        public int UnreadCount { get; private set; }

        protected IMManager()
        {
        }

        public IMManager(MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api)
        {
            this.client = client;
            this.api = api;
        }

        /// <summary>
        /// Sends a private message to the contact through the engine; false when the engine could
        /// not deliver it, and then it is not kept in the conversation.
        /// </summary>
        public bool SendMessage(string userName, string displayName, string myName, string message)
        {
            if (!api.SendPrivateChat(userName, message))
            {
                return false;
            }
            messages.Add(new KeyValuePair<string, string>(displayName, myName + ": " + message));
            return true;
        }

        /// <summary>
        /// A private message from the engine: kept, counted as unread and announced.
        /// </summary>
        public void MessageArrived(string displayName, string message)
        {
            string line = displayName + ": " + message;
            messages.Add(new KeyValuePair<string, string>(displayName, line));
            UnreadCount++;
            MessageReceived?.Invoke(displayName, line);
            UnreadCountChanged?.Invoke(UnreadCount);
        }

        /// <summary>
        /// The lines of the conversation with the contact, oldest first.
        /// </summary>
        public List<string> Conversation(string displayName)
        {
            return messages.Where(m => m.Key == displayName).Select(m => m.Value).ToList();
        }

        /// <summary>
        /// The messages have been seen.
        /// </summary>
        public void MarkRead()
        {
            UnreadCount = 0;
            UnreadCountChanged?.Invoke(UnreadCount);
        }
    }
}
