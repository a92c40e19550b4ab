/*
 * Holds one participant's audio, video, share, record and speaker flags, hand status with a wait
 * time and queue count, and video pin mode and preferences as plain values. Everything sits in
 * private fields behind private properties and is read or changed only through the public Get and
 * Set methods. Nothing is validated or derived, so each getter returns exactly what the
 * constructor or the last setter stored. AudioState, VideoState and SpeakerAbility have no public
 * setter and keep their constructor values for the object's lifetime.
 */
namespace Minolor.Infrastructure.Participants
{
    using Minolor.Infrastructure.Enums;
    using System;
    using VidyoClient.Net.Enums;

    public class ParticipantsPermissionsAndStatus
    {
        /// <summary>
        /// The Ability and State fields are only stored and returned. No method checks one against
        /// the other, so a state can be true while the matching ability is false.
        /// </summary>
        private bool _audioAbility;
        private bool _shareAbility;
        private bool _audioState;
        private bool _videoAbility;
        private bool _videoState;
        private bool _recordAbility;
        /// <summary>
        /// Only the second constructor or SetHandStatus assigns this. The first constructor leaves
        /// it at the enum's default value.
        /// </summary>
        private HandStatus _handStatus;
        /// <summary>
        /// Neither constructor sets it, so it stays DateTime.MinValue until SetDateTime stores a
        /// value.
        /// </summary>
        private DateTime _waitTime;
        /// <summary>
        /// Backing field of the _handRiseQueueCount property. Both constructors set it to -1.
        /// </summary>
        private int _handRiseCount;
        private bool _speakerAbility;
        private bool _speakerStatus;
        /// <summary>
        /// Filled from modeForAll, the last constructor parameter, and later from SetPinModeForAll.
        /// </summary>
        private VidyoClientParticipantVideoMode _pinModeForAll;
        private VidyoClientVideoPreferences _videoPreferences;

        /// <summary>
        /// Sets every stored value except HandStatus and WaitTime, which keep their defaults.
        /// VideoPreferences and PinModeForAll fall back to the listed defaults when those arguments
        /// are omitted.
        /// </summary>
        public ParticipantsPermissionsAndStatus(bool audioAbility, bool audioState, bool shareAbility, bool videoAbility, bool videoState, bool recordAbility,
            bool speakerAbility, bool speakerStatus, VidyoClientParticipantVideoMode mode = VidyoClientParticipantVideoMode.VIDYO_PARTICIPANT_VIDEO_MODE_NORMAL,
            VidyoClientVideoPreferences preferences = VidyoClientVideoPreferences.VIDYO_PREFERENCE_NONE,
            VidyoClientParticipantVideoMode modeForAll = VidyoClientParticipantVideoMode.VIDYO_PARTICIPANT_VIDEO_MODE_NORMAL)
        {
            this.AudioAbility = audioAbility;
            this.AudioState = audioState;
            this.ShareAbility = shareAbility;
            this.VideoAbility = videoAbility;
            this.VideoState = videoState;
            this.RecordAbility = recordAbility;
            this.SpeakerAbility = speakerAbility;
            this.SpeakerStatus = speakerStatus;
            this.VideoPreferences = preferences;
            this.PinModeForAll = modeForAll;
            this._handRiseQueueCount = -1;
        }

        /// <summary>
        /// Same as the first constructor, but it also stores the hand status. A ninth argument of
        /// type HandStatus makes a call bind here rather than to the first constructor.
        /// </summary>
        public ParticipantsPermissionsAndStatus(bool audioAbility, bool audioState, bool shareAbility, bool videoAbility, bool videoState, bool recordAbility,
            bool speakerAbility, bool speakerStatus, HandStatus handStauts, VidyoClientParticipantVideoMode mode = VidyoClientParticipantVideoMode.VIDYO_PARTICIPANT_VIDEO_MODE_NORMAL,
            VidyoClientVideoPreferences preferences = VidyoClientVideoPreferences.VIDYO_PREFERENCE_NONE,
            VidyoClientParticipantVideoMode modeForAll = VidyoClientParticipantVideoMode.VIDYO_PARTICIPANT_VIDEO_MODE_NORMAL)
        {
            this.AudioAbility = audioAbility;
            this.AudioState = audioState;
            this.ShareAbility = shareAbility;
            this.VideoAbility = videoAbility;
            this.VideoState = videoState;
            this.RecordAbility = recordAbility;
            this.HandStatus = handStauts;
            this.SpeakerAbility = speakerAbility;
            this.SpeakerStatus = speakerStatus;
            this.VideoPreferences = preferences;
            this.PinModeForAll = modeForAll;
            this._handRiseQueueCount = -1;
        }

        /// <summary>
        /// The private properties only pass values to and from their fields. Every public method
        /// below goes through them rather than through the fields directly.
        /// </summary>
        private bool AudioAbility
        {
            get
            {
                return this._audioAbility;
            }

            set
            {
                this._audioAbility = value;
            }
        }

        private bool ShareAbility
        {
            get
            {
                return this._shareAbility;
            }

            set
            {
                this._shareAbility = value;
            }
        }

        private bool AudioState
        {
            get
            {
                return this._audioState;
            }

            set
            {
                this._audioState = value;
            }
        }

        private bool VideoAbility
        {
            get
            {
                return this._videoAbility;
            }

            set
            {
                this._videoAbility = value;
            }
        }

        private bool VideoState
        {
            get
            {
                return this._videoState;
            }

            set
            {
                this._videoState = value;
            }
        }

        private bool RecordAbility
        {
            get
            {
                return this._recordAbility;
            }

            set
            {
                this._recordAbility = value;
            }
        }

        private HandStatus HandStatus
        {
            get
            {
                return this._handStatus;
            }

            set
            {
                this._handStatus = value;
            }
        }

        private DateTime WaitTime
        {
            get
            {
                return this._waitTime;
            }

            set
            {
                this._waitTime = value;
            }
        }


        /// <summary>
        /// A property despite its field-style name. It reads and writes _handRiseCount.
        /// </summary>
        private int _handRiseQueueCount
        {
            get
            {
                return this._handRiseCount;
            }

            set
            {
                this._handRiseCount = value;
            }
        }

        private bool SpeakerAbility
        {
            get
            {
                return this._speakerAbility;
            }

            set
            {
                this._speakerAbility = value;
            }
        }

        private bool SpeakerStatus
        {
            get
            {
                return this._speakerStatus;
            }

            set
            {
                this._speakerStatus = value;
            }
        }

        private VidyoClientParticipantVideoMode PinModeForAll
        {
            get
            {
                return this._pinModeForAll;
            }

            set
            {
                this._pinModeForAll = value;
            }
        }

        private VidyoClientVideoPreferences VideoPreferences
        {
            get
            {
                return this._videoPreferences;
            }

            set
            {
                this._videoPreferences = value;
            }
        }

        /// <summary>
        /// The Get methods return the stored value unchanged and never compute anything from other
        /// fields.
        /// </summary>
        public bool GetAudioState()
        {
            return AudioState;
        }

        public bool GetAudioAbility()
        {
            return this.AudioAbility;
        }

        public bool GetShareAbility()
        {
            return this.ShareAbility;
        }

        public bool GetVideoAbility()
        {
            return this.VideoAbility;
        }

        public bool GetVideoState()
        {
            return this.VideoState;
        }

        public bool GetRecordAbility()
        {
            return this.RecordAbility;
        }

        public bool GetSpeakerAbility()
        {
            return this.SpeakerAbility;
        }

        public bool GetSpeakerStatus()
        {
            return this.SpeakerStatus;
        }

        public HandStatus GetHandStatus()
        {
            return this.HandStatus;
        }

        public DateTime GetWaitTime()
        {
            return this.WaitTime;
        }

        /// <summary>
        /// Overwrites the -1 start value. Any int is accepted, negatives included.
        /// </summary>
        public void SetHandRiseQueueCount(int HandRiseQueueCount)
        {
            this._handRiseQueueCount = HandRiseQueueCount;
        }

        public int GetHandRiseQueueCount()
        {
            return this._handRiseQueueCount;
        }

        /// <summary>
        /// Stores WaitTime, which GetWaitTime reads back. No other method changes it.
        /// </summary>
        public void SetDateTime(DateTime dateTime)
        {
            this.WaitTime = dateTime;
        }

        /// <summary>
        /// The Set methods replace a single stored value and leave the related state fields as they
        /// are.
        /// </summary>
        public void SetAudioAbility(bool audioAbility)
        {
            this.AudioAbility = audioAbility;
        }

        public void SetHandStatus(HandStatus handStatus)
        {
            this.HandStatus = handStatus;
        }

        public void SetVideoAbility(bool videoAbility)
        {
            this.VideoAbility = videoAbility;
        }

        public void SetRecordAbility(bool recordAbility)
        {
            this.RecordAbility = recordAbility;
        }

        public void SetShareAbility(bool shareAbility)
        {
            this.ShareAbility = shareAbility;
        }

        /// <summary>
        /// Stores the argument as SpeakerStatus, which GetSpeakerStatus returns.
        /// </summary>
        public void SetSpeakerStatus(bool shareAbility)
        {
            this.SpeakerStatus = shareAbility;
        }

        public VidyoClientParticipantVideoMode GetPinModeForAll()
        {
            return PinModeForAll;
        }

        /// <summary>
        /// Replaces the value given as modeForAll at construction.
        /// </summary>
        public void SetPinModeForAll(VidyoClientParticipantVideoMode pinMode)
        {
            this.PinModeForAll = pinMode;
        }

        public VidyoClientVideoPreferences GetVideoPreferences()
        {
            return this.VideoPreferences;
        }

        /// <summary>
        /// Replaces the preferences given at construction, which default to VIDYO_PREFERENCE_NONE.
        /// </summary>
        public void SetVideoPreferences(VidyoClientVideoPreferences preferences)
        {
            this.VideoPreferences = preferences;
        }
    }
}
