using MinolorClient;

namespace Minolor.Forms
{
    /// <summary>
    /// The GUI's room-management receiver: the ControlConference that RoomSettingsForm passes to
    /// every ControlConferenceManager action, holding the settings window that is open.
    /// </summary>
    public class MinolorController_ControlConference : ControlConference
    {
        private static MinolorController_ControlConference instance;

        public RoomSettingsForm roomSettingsForm;

        private MinolorController_ControlConference(MinolorClientClass client) : base(client)
        {
        }

        /// <summary>
        /// Made on first use, on the client that Program started.
        /// </summary>
        public static MinolorController_ControlConference Instance
        {
            get
            {
                if (instance == null)
                    instance = new MinolorController_ControlConference(Program.client);
                return instance;
            }
        }
    }
}
