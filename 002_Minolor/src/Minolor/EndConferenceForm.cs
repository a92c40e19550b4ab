using System;
using System.Windows.Forms;
using Minolor.Infrastructure.Enums;
using MinolorClient.Page;

namespace Minolor
{
    /// <summary>
    /// The message dialog asking whether to end the conference; yes leaves it.
    /// </summary>
    public class EndConferenceForm : MessageForm
    {
        public EndConferenceForm()
            : base(Program.Lang("End_Conference"), Program.Lang("End_Conference_Question"), Program.Lang("Yes"), DialogResult.OK, Program.Lang("No"), DialogResult.Cancel)
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this.DialogResult == DialogResult.OK)
            {
                // Left by the user, as the End call button does, so that no reconnect follows.
                PageManager.GoOutOfMeeting(ConferenceEndedType.YouLeftTheMeeting);
            }
        }
    }
}
