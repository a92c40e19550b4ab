#pragma warning disable 1591

namespace A
{
    using MinolorClient;

    /// <summary>
    /// Relays conference control events to the OwnRoom page H; each handler only repaints H,
    /// marshalled through ZW.IA because events may arrive off the UI thread.
    /// </summary>
    internal class NW : ControlConference
    {
        public Minolor.Pages.MeetingSubpages.OwnRoom H;

        public NW(MinolorClient.MinolorClientClass client) : base(client)
        {
        }

        public override void onAllowedToTalk(string DisplayName)
        {
            ZW.IA(this.H, delegate {
                this.H.Refresh();
            });
        }

        protected override void OnMuteAllSuccessfull()
        {
            ZW.IA(this.H, delegate {
                this.H.Refresh();
            });
        }

        protected override void OnMuteSuccessfull()
        {
            ZW.IA(this.H, delegate {
                this.H.Refresh();
            });
        }
    }
}
