using System.Windows.Forms;
using Minolor.Infrastructure.Log;

namespace Minolor
{
    /// <summary>
    /// The message dialog asking, after a call, how the call was; the answer is logged.
    /// </summary>
    public class CallRatingForm : MessageForm
    {
        public CallRatingForm()
            : base(Program.Lang("Call_Rating"), Program.Lang("Call_Rating_Question"), Program.Lang("Good"), DialogResult.Yes, Program.Lang("Poor"), DialogResult.No)
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            LogManager.Log(LogSender.GUI, "Call rating: " + this.DialogResult, LogType.Info, LoggedFor.Programmer);
        }
    }
}
