/*
 * A modal dialog that edits a record's name and hands the result back through the name property.
 * The text box starts with the record's current name, or with a generated default when no record
 * is given. Save copies the text into name and closes with OK, while the other button only closes
 * the dialog.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MinolorClient.VidyoReplayService;
using Minolor.Controls;

namespace Minolor
{
    public partial class RecordNameForm : CustomForm
    {
        /// <summary>
        /// This stays null until Save is clicked, so callers should read it only after ShowDialog
        /// returns OK.
        /// </summary>
        public string name { get; private set; }
        private Record _record;

        public RecordNameForm(Record record=null)
        {
            try
            {
                InitializeComponent();

                _record = record;

                if (record != null)
                {
                    nameTextBox.Text = record.RecordName;
                }
                else
                {
                    // The default name is the cached user name, a hyphen and the current local
                    // time, in the current culture's default DateTime format.
                    nameTextBox.Text = Minolor.Infrastructure.Cache.CacheManager.GetMyVidyoUserName() + "-" + DateTime.Now.ToString();
                }

                btnCancelRename.Text = Program.Lang("RecordNameForm_CancelRenameButtonText");
                Saveinfo_btn.Text = Program.Lang("RecordNameForm_SaveButtonText");
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void Saveinfo_btn_Click(object sender, EventArgs e)
        {
            try
            {
                name = nameTextBox.Text;
                // Callers check for OK. Saveinfo_btn is also the form's AcceptButton, so pressing
                // Enter takes this path too.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void btnCancelRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing a modal dialog without setting DialogResult returns Cancel, so name is
                // left unset.
                Close();
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
    }
}
