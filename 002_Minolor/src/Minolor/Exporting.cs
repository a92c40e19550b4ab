/*
 * Packs the given files that exist into a zip archive at the destination path and logs when the
 * export starts and how it ends. It can also show a modal progress dialog on a separate thread
 * while the save runs. The archive's save-progress and error events both reach that dialog through
 * one shared static field, passed through Program.Invoke. The export closes the dialog with OK
 * when it finishes, while an error closes it with Yes, which lets the dialog thread offer to run
 * the export again.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using Minolor.Infrastructure.Log;

namespace Minolor
{
    static class Exporting
    {
        /// <summary>
        /// Shared by Export and both event handlers, and set to null when no dialog is shown, so
        /// the handlers then pass null to Program.Invoke.
        /// </summary>
        static ProgressDialog progressDialog;

        public static void Export(string destinationFileName, string[] jsonNames, bool showProgress = true)
        {
            try
            {
                LogManager.Log(LogSender.Presenter, Program.Lang("Log_PresenterExportStarted"), LogType.Info, LoggedFor.All);

                using (ZipFile zip = new ZipFile())
                {
                    zip.SaveProgress += zip_SaveProgress;
                    zip.ZipError += zip_ZipError;

                    if (showProgress)
                    {
                        progressDialog = new ProgressDialog(Program.Lang("Exporting_ProgressDialog_Message"), Program.Lang("Exporting_ProgressDialog_Title"));
                        progressDialog.progressBar1.Style = ProgressBarStyle.Marquee;
                        progressDialog.greenButton1.Enabled = false;
                        // ShowDialog blocks, so the dialog gets its own thread, leaving the
                        // calling thread free to add the files and save the archive below.
                        new Thread(delegate() 
                        {
                            try
                            {
                                DialogResult dialogResult = progressDialog.ShowDialog();
                                if (dialogResult != DialogResult.OK)
                                {
                                    // Only zip_ZipError sets Yes, so this question appears only
                                    // after an error, and confirming it restarts the whole export
                                    // from this dialog thread with a new dialog.
                                    if (dialogResult == DialogResult.Yes && QuestionForm.ShowDialog(Program.Lang("LogBreakPointEvent_StopExportOperationBeforeCompleting"), Program.Lang("Exporting_RetryQuestion_Title")) == DialogResult.Yes)
                                    {
                                        Export(destinationFileName, jsonNames, true);
                                    }
                                }
                            }
                            catch (ThreadAbortException) { }
                            catch (Exception ex) { Program.HandleException(ex); }
                        }).Start();
                    }
                    else
                    {
                        progressDialog = null;
                    }

                    foreach (string jsonName in jsonNames)
                    {
                        // Paths that do not exist are skipped without any log entry, and the empty
                        // directory name puts each file at the root of the archive.
                        if (File.Exists(jsonName))
                        {
                            zip.AddFile(jsonName, "");
                        }
                    }

                    zip.Save(destinationFileName);

                    // Success is judged only by whether the destination file exists after Save.
                    if (!File.Exists(destinationFileName))
                    {
                        LogManager.Log(LogSender.Presenter, Program.Lang("Log_PresenterExportFailed"), LogType.Error, LoggedFor.All);
                    }
                    else
                    {
                        LogManager.Log(LogSender.Presenter, Program.Lang("Log_PresenterExportCompleted"), LogType.Info, LoggedFor.All);
                    }

                    zip.Password = null;

                    // Closing with OK makes the dialog thread finish without asking the retry
                    // question.
                    Program.Invoke(progressDialog, () =>
                    {
                        progressDialog.DialogResult = DialogResult.OK;
                        progressDialog.Close();
                    });
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        static void zip_ZipError(object sender, ZipErrorEventArgs e)
        {
            try
            {
                LogManager.LogException(e.Exception);
                Program.Invoke(progressDialog, () =>
                {
                    // The Yes result tells the dialog thread that the save failed.
                    progressDialog.DialogResult = DialogResult.Yes;
                    progressDialog.Close();
                });
            }
            catch (ThreadAbortException) { }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        static void zip_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            try
            {
                // Both totals are checked first so neither division below can divide by zero.
                if (e.TotalBytesToTransfer != 0)
                {
                    if (e.EntriesTotal != 0)
                    {
                        Program.Invoke(progressDialog, delegate()
                        {
                            double baseProgress = 100.0 * e.EntriesSaved / e.EntriesTotal;
                            // Each entry gets an equal share of the bar: with 2 of 4 entries saved
                            // and half of the current entry's bytes written, the value is 50 +
                            // 12.5 = 62.5, which is cast down to 62.
                            double subProgress = 100.0 / e.EntriesTotal * e.BytesTransferred / e.TotalBytesToTransfer;
                            progressDialog.progressBar1.Value = (int)(baseProgress + subProgress);
                        });
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex) { Program.HandleException(ex); }
        }
    }
}
