namespace Minolor
{
    using System;

    /// <summary>
    /// The current conference's times and its last speaker.
    /// </summary>
    internal class ConferenceHistory
    {
        public static readonly ConferenceHistory Current = new ConferenceHistory();

        public DateTime BeginTime { get; private set; }
        public DateTime FinishTime { get; private set; }
        public string LastSpeaker { get; private set; }

        /// <summary>
        /// A new conference starts without a last speaker.
        /// </summary>
        public void Begin()
        {
            BeginTime = DateTime.Now;
            LastSpeaker = null;
        }

        public void Finish()
        {
            FinishTime = DateTime.Now;
        }

        public void SaveLastSpeaker(string speaker)
        {
            LastSpeaker = speaker;
        }
    }
}
