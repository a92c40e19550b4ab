/*
 * Lists replay records in a grid and lets the user filter them by title, open a record's link,
 * rename it or delete it. The constructor builds a ReplayManager from the portal token and the
 * configured replay URL and asks for every record. GetRecords_OnSuccess stores the returned array
 * in _records, fills the grid and swaps the loading icon for the grid. Rename and delete hide the
 * grid, show the icon and pass ReloadName as their completion callback, which queries again with
 * the current search text and so lands back in GetRecords_OnSuccess. Grid row indexes are used
 * directly as indexes into _records.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using MinolorClient;
using MinolorClient.VidyoReplayService;
using Minolor.Business.Options;
using Minolor.Infrastructure.Log;
using Minolor.Controls;

namespace Minolor
{
    public partial class RecordListForm : CustomForm
    {
        private ReplayManager _manager;
        /// <summary>
        /// This is the last array passed to GetRecords_OnSuccess and stays null until a response
        /// arrives. Grid row N was added from element N, so the click handlers look up a record by
        /// the selected row's index.
        /// </summary>
        private Record[] _records;
        private readonly OptionManager _options;

        public RecordListForm()
        {
            // An InvalidUrlException raised anywhere in this block is rethrown to the caller of
            // the constructor or GetInstance, a ThreadAbortException is swallowed, and every other
            // exception goes to Program.HandleException.
            try
            {
                InitializeComponent();

                _options = new OptionManager();

                DownloadRecordButton.Text = Program.Lang("RecordListForm_DownloadButtonText");
                RenameRecordButton.Text = Program.Lang("RecordListForm_RenameButtonText");
                DeleteRecordButton.Text = Program.Lang("RecordListForm_DeleteButtonText");

                var replayUrl = _options.GetOption<string>(Options.ReplayApiUrl);

                _manager = new ReplayManager(Program.client.PortalToken, replayUrl);
                // An empty filter asks for all records. The grid, hidden by the designer, stays
                // behind the loading icon until this callback fills it.
                _manager.GetRecords("", GetRecords_OnSuccess);
            }
            catch (ThreadAbortException) { }
            catch (MinolorClient.CustomException.InvalidUrlException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A new list window; an invalid replay URL throws InvalidUrlException to the caller.
        /// </summary>
        public static RecordListForm GetInstance()
        {
            return new RecordListForm();
        }

        /// <summary>
        /// Every records query (initial, search and reload) completes here. The grid work is
        /// wrapped in a MethodInvoker and handed with this form to Program.Invoke instead of
        /// running inline.
        /// </summary>
        private void GetRecords_OnSuccess(Record[] response)
        {
            MethodInvoker mi = new MethodInvoker(delegate
            {
                try
                {
                    _records = response;

                    // The grid is cleared before it is refilled, so a repeated query replaces the
                    // list instead of appending to it. A null response leaves an empty grid, but
                    // the grid is still shown and the icon still hidden.
                    dgvRecords.Rows.Clear();
                    if (response != null)
                    {
                        foreach (var record in response)
                        {
                            dgvRecords.Rows.Add
                            (
                                record.RecordName,
                                record.RecordTime,
                                record.DownloadLink
                            );
                        }
                    }

                    dgvRecords.Visible = true;
                    LoadingRecordsIcon.Visible = false;
                }
                catch (ThreadAbortException) { }
                catch (Exception ex)
                {
                    Program.HandleException(ex);
                }
            });

            Program.Invoke(this, mi);
        }

        private void DeleteRecordButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(
                            LogSender.GUI,
                            "Clicked " + DeleteRecordButton.Text + " button",
                            LogType.Info,
                            LoggedFor.Programmer);
                // The selected row's index doubles as the array index (see _records).
                var record = _records[dgvRecords.SelectedCells[0].RowIndex];
                if (new ConfirmForm(
                        Program.Lang("RecordListForm_DeleteConfirmMessage"),
                        Program.Lang("RecordListForm_DeleteConfirmTitle"),
                        Program.Lang("RecordListForm_DeleteConfirmYes"),
                        Program.Lang("RecordListForm_DeleteConfirmNo")).ShowDialog() == DialogResult.OK)
                {
                    LoadingRecordsIcon.Visible = true;
                    dgvRecords.Visible = false;
                    // The loading icon stays until the follow-up query from ReloadName returns
                    // through GetRecords_OnSuccess.
                    _manager.Delete(record.RecordId, ReloadName);
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void renameRecordButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(
                            LogSender.GUI,
                            "Clicked " + RenameRecordButton.Text + " button",
                            LogType.Info,
                            LoggedFor.Programmer);
                var record = _records[dgvRecords.SelectedCells[0].RowIndex];
                var renameForm = new RecordNameForm(record);
                if (renameForm.ShowDialog() == DialogResult.OK)
                {
                    LoadingRecordsIcon.Visible = true;
                    dgvRecords.Visible = false;
                    // In the shown dialog, only the Save button returns OK, and it is also the
                    // only thing that sets renameForm.name.
                    _manager.Rename(record.RecordId, renameForm.name, ReloadName);
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void downloadRecordButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(
                            LogSender.GUI,
                            "Clicked " + DownloadRecordButton.Text + " button",
                            LogType.Info,
                            LoggedFor.Programmer);
                // When the list is null or empty, nothing is opened, so a click before any records
                // load is ignored.
                if (_records != null)
                {
                    if (_records.Length != 0)
                    {
                        Uri link;
                        if (TryGetWebLink(_records[dgvRecords.SelectedCells[0].RowIndex].DownloadLink, out link))
                        {
                            // Only absolute http or https links reach Process.Start; any other
                            // value is skipped without a message.
                            Process.Start(link.AbsoluteUri);
                        }
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private static bool TryGetWebLink(string value, out Uri link)
        {
            return Uri.TryCreate(value, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// This is the completion callback for delete and rename. Reusing txtSearch.Text keeps the
        /// user's current filter on the reloaded list. The callers have already shown the loading
        /// icon.
        /// </summary>
        private void ReloadName()
        {
            try
            {
                _manager.GetRecords(txtSearch.Text, GetRecords_OnSuccess);
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LoadingRecordsIcon.Visible = true;
                dgvRecords.Visible = false;

                // Each keystroke starts a fresh query, and Cancel is called on the manager before
                // the new GetRecords for the current text.
                _manager.Cancel();
                _manager.GetRecords(txtSearch.Text, GetRecords_OnSuccess);
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
    }
}
