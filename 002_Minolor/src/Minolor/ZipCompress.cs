/*
 * Builds a zip archive from a list of file paths with DotNetZip and can show a modal progress
 * dialog on its own thread while saving. Compress opens the dialog and waits until it is on
 * screen, then adds the files and saves, and finally closes the dialog with an OK result. The
 * SaveProgress handler turns library events into a percentage on the dialog's bar, while ZipError
 * and failures inside Compress close the dialog with a No result. All three methods share one
 * static dialog field, which always refers to the dialog of the most recent call. A No result
 * makes the dialog thread ask the user whether to retry, and a retry calls Compress again with the
 * dialog shown.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using MinolorClient;
using Ionic.Zip;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Threads;

#region [ Zip Compress ]
namespace Minolor
{
    internal static class ZipCompress
    {
        #region [ Private Variables ]
        /// <summary>
        /// Set by Compress before any file is added, and null when showProgress is false; the event
        /// handlers pass it to Program.Invoke either way.
        /// </summary>
        private static ProgressDialog progress;
        #endregion
        
        public static void Compress(string destinationZip, string[] files, bool showProgress = true)
        {
            try
            {
                LogManager.Log(LogSender.ZipCompress, "Creating zip file");
                using (ZipFile zip = new ZipFile())
                {
                    zip.SaveProgress += new EventHandler<SaveProgressEventArgs>(zip_SaveProgress);
                    zip.ZipError += new EventHandler<ZipErrorEventArgs>(zip_ZipError);
                    if (showProgress)
                    {
                        progress = new ProgressDialog(Program.Lang("Compressing_File"), Program.Lang("Compress"));
                        progress.progressBar1.Maximum = 100;
                        progress.greenButton1.Visible = false;
                        // The caller blocks on this until the dialog is shown, so no save progress
                        // is reported to a dialog that is not yet on screen.
                        ManualResetEvent shown = new ManualResetEvent(false);
                        progress.Shown += delegate { shown.Set(); };
                        ThreadManager.NewThreadStart(delegate
                        {
                            try
                            {
                                // ShowDialog blocks this background thread until the dialog is
                                // closed with OK by a successful save or with No by an error path.
                                var result = progress.ShowDialog();
                                if (result != DialogResult.OK)
                                {
                                    // Only a No result leads to the retry question, and the retry
                                    // uses the default showProgress of true.
                                    if (result == DialogResult.No)
                                        if (QuestionForm.ShowDialog(Program.Lang("Compress_Error"), Program.Lang("Error")) == DialogResult.Yes)
                                            ZipCompress.Compress(destinationZip, files);
                                }
                            }
                            catch (System.Threading.ThreadAbortException) { return; }
                            catch (Exception exp)
                            {
                                Program.HandleException(exp);
                            }
                            finally
                            {
                                // This is also set when ShowDialog throws, so the waiting caller
                                // is released even if the dialog never appeared.
                                shown.Set();
                            }
                        });
                        shown.WaitOne();
                    }
                    else
                    {
                        progress = null;
                    }
                    // Paths that do not exist are skipped without logging, and the empty directory
                    // argument places every entry at the archive root with no folder path.
                    foreach (var file in files)
                        if (File.Exists(file))
                        {
                            var e = zip.AddFile(file, "");
                        }
                    zip.Save(destinationZip);
                    // A missing output file after Save is only logged, and the dialog is still
                    // closed with OK below.
                    if (!File.Exists(destinationZip))
                        LogManager.Log(LogSender.ZipCompress, "   Zip file have not saved.", LogType.ERROR, LoggedFor.LoggedOnly);
                    else
                        LogManager.Log(LogSender.ZipCompress, "   Zip file created successfully.");
                    zip.Dispose();
                    // Closing with OK ends the dialog thread without asking the user to retry.
                    Program.Invoke(progress, delegate
                    {
                        try
                        {
                            progress.DialogResult = DialogResult.OK;
                            progress.Close();
                        }
                        catch (ThreadAbortException)
                        {
                            Program.HandleThreadException();
                        }
                        catch (Exception exp)
                        {
                            Program.HandleException(exp);
                        }
                    });
                }
            }
            catch (System.Threading.ThreadAbortException) { return; }
            catch (Exception exp)
            {
                Program.HandleException(exp);
                // The No result closes the dialog and makes its thread offer a retry.
                if (progress != null)
                    Program.Invoke(progress, delegate
                    {
                        progress.DialogResult = DialogResult.No;
                        progress.Close();
                    });
            }
        }

        /// <summary>
        /// Logs the library's error and closes the dialog with No, which triggers the same retry
        /// question as a failure inside Compress.
        /// </summary>
        private static void zip_ZipError(object sender, ZipErrorEventArgs e)
        {
            try
            {
                LogManager.LogException(e.Exception);
                Program.Invoke(progress, delegate
                {
                    try
                    {
                        progress.DialogResult = DialogResult.No;
                        progress.Close();
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException();
                    }
                    catch (Exception exp)
                    {
                        Program.HandleException(exp);
                    }
                });
            }
            catch (System.Threading.ThreadAbortException) { return; }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        private static void zip_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            try
            {
                // Both totals must be nonzero because each is a divisor in the percentage below.
                if (e.TotalBytesToTransfer != 0)
                    if (e.EntriesTotal != 0)
                        Program.Invoke(progress, delegate
                        {
                            try
                            {
                                // Whole saved entries give the base, and the current entry adds
                                // its share by bytes. With 4 entries, 1 already saved and half of
                                // the current entry's bytes written, the base is 25, the share is
                                // 0.5 × 25 = 12.5, and the bar shows (int)37.5 = 37.
                                double one_entry_percent = 100.0D / e.EntriesTotal;
                                double progress_percent = (e.EntriesSaved) * 100.0D / e.EntriesTotal;
                                progress_percent += e.BytesTransferred * one_entry_percent / e.TotalBytesToTransfer;
                                ZipCompress.progress.progressBar1.Value = (int)progress_percent;
                            }
                            catch (ThreadAbortException)
                            {
                                Program.HandleThreadException();
                            }
                            catch (Exception exp)
                            {
                                Program.HandleException(exp);
                            }
                        });
            }
            catch (System.Threading.ThreadAbortException) { return; }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }
    }
}
#endregion
