namespace Minolor
{
    using System;

    /// <summary>
    /// The current conference's times and its last speaker.
    /// </summary>
    internal class ConferenceHistory
    {
        public static readonly ConferenceHistory Current = new ConferenceHistory();

        private DateTime beginTime;
        private DateTime finishTime;
        private string lastSpeaker;

        /// <summary>
        /// A new conference starts without a last speaker.
        /// </summary>
        public void Begin()
        {
            beginTime = DateTime.Now;
            lastSpeaker = null;
        }

        public void Finish()
        {
            finishTime = DateTime.Now;
        }

        public void SaveLastSpeaker(string speaker)
        {
            lastSpeaker = speaker;
        }
    }
}
