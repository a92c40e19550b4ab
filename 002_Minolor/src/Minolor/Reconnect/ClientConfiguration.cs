using Minolor.Business.Options;

namespace Minolor.Business.ServerCommunication
{
    public static class ClientConfiguration
    {
        /// <summary>
        /// The portal the user signed in to, as stored in the options.
        /// </summary>
        public static string PortalAddress
        {
            get { return new OptionManager().GetOption(Options.Options.PortalAddress); }
        }

        public static string DisplayName
        {
            get { return Program.myFirstDisplayName; }
        }
    }
}
