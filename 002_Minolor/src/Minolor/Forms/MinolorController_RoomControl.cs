using MinolorClient;

namespace Minolor.Forms
{
    /// <summary>
    /// The GUI's RoomControl that receives the participants replies RoomSettingsForm asks for.
    /// </summary>
    public class MinolorController_RoomControl : RoomControl
    {
        private static MinolorController_RoomControl instance;

        private MinolorController_RoomControl(MinolorClientClass client) : base(client)
        {
        }

        /// <summary>
        /// Made on first use, on the client that Program started.
        /// </summary>
        public static MinolorController_RoomControl Instance
        {
            get
            {
                if (instance == null)
                    instance = new MinolorController_RoomControl(Program.client);
                return instance;
            }
        }
    }
}
