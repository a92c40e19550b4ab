/*
 * Checks a remote text file for a newer application version on a thread-pool thread. If the server
 * reports one, it asks the user to download and run an MSI installer; otherwise it hands a waiting
 * update packet to UpdatePacketInstaller. AutoUpdatingRequested resolves the server base URL,
 * calls GetLastUpdatePackage to read the version and package URL, and compares that version with
 * the product version. DoUpgrade starts an async download and blocks on a modal ProgressDialog.
 * The two WebClient handlers reach that dialog through a static field, update its bar and close it
 * with OK, Retry or Cancel, and DoUpgrade's switch acts on that result.
 */
using System;

using System.Net;
using System.Diagnostics;

using System.Windows.Forms;
using System.Threading;
using System.IO;

using System.Management;
using Minolor.Infrastructure;
using System.Security.Cryptography;
using Minolor.Infrastructure.Log;
using System.ComponentModel;
using System.Configuration;


namespace Minolor
{
    static class AutoUpdater
    {
        /// <summary>
        /// Dialog shared between DoUpgrade and the download event handlers; each DoUpgrade call,
        /// including a retry, replaces it with a new instance.
        /// </summary>
        private static ProgressDialog diag;

        /// <summary>
        /// Set to true as soon as a newer version is found, before the user answers; nothing in
        /// this class resets it.
        /// </summary>
        public static bool processGoneSafely = false;
        /// <summary>
        /// These three fields keep the arguments of the last non-checker call, just before they are
        /// passed to the installer.
        /// </summary>
        private static string MyAppShortCutPath;
        private static string waitingUpdaterPacket;
        private static string newShortCutPath;

        #region "Main Update Checker and Updater"
        /// <summary>
        /// Returns at once and does all its work on a pool thread. With isChecker true it is a
        /// manual check that reports when no update exists; with false it installs the waiting
        /// packet described by the other three arguments. Those arguments are ignored when
        /// isChecker is true or when a newer version is found.
        /// </summary>
        public static void AutoUpdatingRequested(bool isChecker = false, string myWaitingUpdaterPacket = "", string myNewShortCutPath = "", string myMyAppShortCutPath = "")
        {
            try
            {
                LogManager.Log(LogSender.AUTO_UPDATER, "** Automatic Upater Checking ==>", LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                ThreadPool.QueueUserWorkItem(p =>
                {
                    try
                    {
                        LogManager.Log(LogSender.AUTO_UPDATER, "Entering Threadpool", LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                        string lastVersion;
                        string url = ConfigurationManager.AppSettings["UpdateServerUrl"];
                        // A missing setting falls back to the built-in default and tries to save
                        // it to the exe config. A failed save is only logged, and the default is
                        // still used for this run.
                        if (string.IsNullOrEmpty(url))
                        {
                            string msg = $"آدرس داده‌های جدید بروزرسانی در دسترس نیست.";
                            LogManager.Log(LogSender.AUTO_UPDATER, msg, LogType.ERROR, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                            url = "https://update-server.example/";
                            try
                            {
                                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                                config.AppSettings.Settings.Add("UpdateServerUrl", url);
                                config.Save(ConfigurationSaveMode.Modified);
                                // Clears the cached section so that later AppSettings reads in
                                // this process see the added key.
                                ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
                            }
                            catch (Exception configException)
                            {
                                LogManager.Log(LogSender.AUTO_UPDATER, configException.ToString(), LogType.ERROR, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                            }
                        }

                        string sUri = url + "update.txt";
                        LogManager.Log(LogSender.AUTO_UPDATER, sUri, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                        // sUri is passed by ref: after a successful read it holds the package URL
                        // from the file, which DoUpgrade then downloads instead of update.txt.
                        GetLastUpdatePackage(ref sUri, out lastVersion);

                        #region "Working with update packet"
                        if (lastVersion != null && new Version(lastVersion) > new Version(Application.ProductVersion))
                        {
                            processGoneSafely = true;
                            if (MessageBox.Show(Program.Lang("NewVersionAvailable"), Program.Lang("UpdateTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // A user who is not an administrator only gets a warning; the
                                // upgrade still starts.
                                if (!new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent()).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
                                {
                                    MessageBox.Show(Program.Lang("AdminPrivilegeRequired"));
                                }
                                DoUpgrade(sUri);
                                return;
                            }
                            // Declining a newer version is not allowed to continue: the main
                            // window is asked to close and the process is then killed.
                            MessageBox.Show(Program.Lang("UpdateRequired"));
                            Process.GetCurrentProcess().CloseMainWindow();
                            Process.GetCurrentProcess().Kill();
                            return;
                        }
                        #endregion

                        // Reached only when no newer version was found or the version could not be
                        // read.
                        if (isChecker)
                        {
                            MessageBox.Show(Program.Lang("NoUpdateAvailable"));
                        }
                        else
                        {
                            newShortCutPath = myNewShortCutPath;
                            MyAppShortCutPath = myMyAppShortCutPath;
                            waitingUpdaterPacket = myWaitingUpdaterPacket;
                            UpdatePacketInstaller.Instance.Install(waitingUpdaterPacket, newShortCutPath, MyAppShortCutPath);
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        Thread.ResetAbort();
                    }
                    catch (Exception EException)
                    {
                        LogManager.Log(LogSender.AUTO_UPDATER, EException.Message, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                    }
                });
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception EException)
            {
                LogManager.Log(LogSender.AUTO_UPDATER, EException.ToString(), LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
            }
        }
        /// <summary>
        /// Downloads the package to Minolor.Update.msi in the data directory and blocks this pool
        /// thread on the modal dialog until a handler closes it.
        /// </summary>
        private static void DoUpgrade(string url)
        {
            try
            {
                System.Uri upgradeUri = new Uri(url);

                using (var wc = new WebClient())
                {
                    wc.Proxy = WebRequest.DefaultWebProxy;
                    wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
                    wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
                    wc.DownloadFileAsync(upgradeUri, Program.DataDirectory + "\\Minolor.Update.msi");

                    //Showing progress bar
                    diag = new ProgressDialog(Program.Lang("PleaseWait") + " - " + Program.Lang("Updating"), Program.Lang("GettingUpdate"));
                    // ShowDialog runs a message loop on this thread, so the handlers' BeginInvoke
                    // calls on diag execute here.
                    DialogResult result = diag.ShowDialog();

                    switch (result)
                    {
                        case DialogResult.Retry:
                            // A retry recurses with a new WebClient and dialog, so each retry adds
                            // a stack frame inside the still-open using block.
                            DoUpgrade(url);
                            break;
                        case DialogResult.Cancel:
                            // Closing the dialog with its close box also yields Cancel, so it
                            // stops the download too.
                            wc.CancelAsync();
                            break;
                        case DialogResult.OK:
                            // Install the Upgrade.
                            Process sysProcess = Process.Start(Program.DataDirectory + "\\Minolor.Update.msi", "/passive TARGETDIR=\"" + Application.StartupPath + "\"");
                            // The main form lives on the UI thread, so its Close is marshalled
                            // there rather than called from this pool thread.
                            Program.mainForm.BeginInvoke(new MethodInvoker(() => Program.mainForm.Close()));
                            break;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception EException)
            {
                LogManager.Log(LogSender.AUTO_UPDATER, EException.ToString(), LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
            }
        }
        /// <summary>
        /// update.txt lines are: 1 the version, 2 the package URL, 3 an optional list matched
        /// against the process name, 4 an optional alternative URL. If any step fails, lastVersion
        /// is left null and the caller treats that as no update.
        /// </summary>
        private static void GetLastUpdatePackage(ref string url, out string lastVersion)
        {
            lastVersion = null;
            try
            {
                LogManager.Log(LogSender.AUTO_UPDATER, "LUP is " + url, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                System.Uri updateUri = new Uri(url);
                //get remote update ver
                string dog = "";
                string alternativeUpdateUrl = "";

                using (WebClient wc = new WebClient())
                {
                    try
                    {
                        wc.Proxy = WebRequest.DefaultWebProxy;
                        // The DNS lookup only feeds the log line, but a lookup failure still lands
                        // in the inner catch and ends the method with lastVersion null.
                        System.Net.IPHostEntry myIPHostEntry = System.Net.Dns.GetHostEntry(updateUri.Host);
                        LogManager.Log(LogSender.AUTO_UPDATER, string.Format("Update server IP: {0}", myIPHostEntry.AddressList[0]), LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);

                        using (var stream = wc.OpenRead(updateUri))
                        {
                            using (var reader = new StreamReader(stream))
                            {
                                // An empty file makes ReadLine return null, and the Split below
                                // then throws into the outer catch, which leaves lastVersion null.
                                lastVersion = reader.ReadLine();
                                url = reader.ReadLine();
                                if (!reader.EndOfStream)
                                    dog = reader.ReadLine();
                                if (!reader.EndOfStream)
                                    alternativeUpdateUrl = reader.ReadLine();
                            }
                        }
                        LogManager.Log(LogSender.AUTO_UPDATER, $"lastVersion is: {lastVersion}", LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                    }
                    catch (ThreadAbortException)
                    {
                        Thread.ResetAbort();
                    }
                    catch (Exception e)
                    {
                        LogManager.Log(LogSender.AUTO_UPDATER, $"خطا در دسترسی به داده‌های بروزرسانی: {e.Message}", LogType.ERROR, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                        return;
                    }
                }

                if (lastVersion.Split('.').Length != 4)
                {
                    lastVersion = null;
                }
                else if (!string.IsNullOrEmpty(dog))
                {
                    // This is a substring test: a process named "Minolor" matches a third line
                    // such as "Minolor;Other". When the fourth line is missing, url becomes an
                    // empty string.
                    if (dog.Contains(Process.GetCurrentProcess().ProcessName))
                    {
                        url = alternativeUpdateUrl;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception EException)
            {
                LogManager.Log(LogSender.AUTO_UPDATER, EException.ToString(), LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
            }
        }
        #endregion

        #region "Web Events"
        /// <summary>
        /// Raised off the UI thread when the download ends. It sets the dialog result that
        /// DoUpgrade's switch reads; without a DialogResult, a plain Close would yield Cancel.
        /// </summary>
        private static void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                diag.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            diag.DialogResult = DialogResult.OK;
                            diag.Close();
                        }
                        else
                        {
                            LogManager.Log(LogSender.AUTO_UPDATER, e.Error.Message, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                            // On a failed download the user chooses between Retry, which makes
                            // DoUpgrade start over, and Cancel, which makes it call CancelAsync.
                            if (MessageBox.Show(Program.Lang("DownloadFailedRetry"), Program.Lang("Error"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                            {
                                diag.DialogResult = DialogResult.Retry;
                                diag.Close();
                            }
                            else
                            {
                                diag.DialogResult = DialogResult.Cancel;
                                diag.Close();
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        Thread.ResetAbort();
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log(LogSender.AUTO_UPDATER, ex.Message, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                    }
                }));
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                LogManager.Log(LogSender.AUTO_UPDATER, ex.Message, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
            }
        }

        /// <summary>
        /// Forwards each progress report onto the dialog's thread, because progressBar1 can only be
        /// touched there.
        /// </summary>
        private static void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                diag.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        // A value outside the bar's range throws inside this delegate and is only
                        // logged.
                        diag.progressBar1.Value = e.ProgressPercentage;
                    }
                    catch (ThreadAbortException)
                    {
                        Thread.ResetAbort();
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log(LogSender.AUTO_UPDATER, ex.Message, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
                    }
                }));
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                LogManager.Log(LogSender.AUTO_UPDATER, ex.Message, LogType.INFO, LoggedFor.DEBUGGING_AND_TROUBLESHOOTING);
            }
        }

        #endregion
    }
}
