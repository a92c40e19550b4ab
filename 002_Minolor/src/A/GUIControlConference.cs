/*
 * Passes the client library's conference-control callbacks on to the meeting room page H. Each
 * override refreshes H on its UI thread through Program.Invoke, so talk permission and mute
 * results show on screen.
 */
#pragma warning disable 1591

namespace A
{
    using Program = Minolor.Program;
    using MinolorClient;

    internal class GUIControlConference : ControlConference
    {
        /// <summary>
        /// The room page these callbacks redraw. Nothing in this class assigns it, so it must be
        /// set from outside after construction.
        /// </summary>
        public Minolor.Pages.MeetingSubpages.OwnRoom H;

        public GUIControlConference(MinolorClient.MinolorClientClass client) : base(client)
        {
        }

        public override void onAllowedToTalk(string DisplayName)
        {
            Program.Invoke(this.H, delegate {
                this.H.Refresh();
            });
        }

        protected override void OnMuteAllSuccessfull()
        {
            Program.Invoke(this.H, delegate {
                this.H.Refresh();
            });
        }

        protected override void OnMuteSuccessfull()
        {
            Program.Invoke(this.H, delegate {
                this.H.Refresh();
            });
        }
    }
}
