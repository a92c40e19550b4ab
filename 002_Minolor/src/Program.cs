/*
 * Starts a desktop video-conference client and holds its shared objects in static properties. Main
 * installs the exception handlers, sets up the data paths, and exits early if another copy is
 * already running. It then shows a splash screen on its own thread, loads the saved settings and
 * the language table, builds the Vidyo API wrapper and the service objects around one client
 * instance, and runs the main form. GetResourceString reads localized text from the table that
 * LoadLanguage fills, so LoadLanguage has to succeed before any UI text or error dialog text can
 * be found. The finally block in Main stops recording, logs out and uninitializes the video API on
 * every exit path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Minolor;
using Minolor.Business.Options;
using Minolor.Infrastructure.Log;
using MinolorClient;
using VidyoClient.Net.Structures;



/// <summary>
/// Main assigns each of these properties once during startup; other code only reads them, because
/// every setter is private.
/// </summary>
internal static class Program
{
    #region Statics
    public static ConferenceForm conferenceForm { get; private set; }
    public static MainForm mainForm { get; private set; }
    public static RollCallForm rollCallForm { get; private set; }
    public static NetworkTest networkTest { get; private set; }
    public static System.Drawing.Icon icon { get; private set; }
    public static String Name { get; private set; }
    public static MinolorClient.MinolorClientClass client { get; private set; }
    public static SessionManager sessionManager { get; private set; }
    public static GUI_VidyoClientAPI vidyoClientAPI { get; private set; }
    public static UserCall userCall { get; private set; }
    public static MinolorClient.SearchUser searchUser { get; private set; }
    public static UserAccount userAccount { get; private set; }
    public static RoomControl roomControl { get; private set; }
    public static ControlConference controlConference { get; private set; }
    public static MinolorClient.ContactManager contactManager { get; private set; }
    public static IMManager iMManager { get; private set; }
    public static Recorder recorder { get; private set; }
    public static MinolorClient.ConferenceManager conferenceManager { get; private set; }
    public static MinolorClient.ConnectionControler.SendLeaveConferenceAgent SendLeaveConferenceAgent { get; private set; }
    /// <summary>
    /// Read by LoadLanguage from the first cell of the language file's first table.
    /// </summary>
    public static bool rtl { get; private set; }
    /// <summary>
    /// Read by LoadLanguage from the second cell of the same row as rtl.
    /// </summary>
    public static String calendarType { get; private set; }
    /// <summary>
    /// Table 0 holds the layout row (rtl and calendar type); table 1 holds the key/text rows that
    /// GetResourceString searches.
    /// </summary>
    public static DataSet languageDataSet { get; private set; }
    /// <summary>
    /// True only when the user data folder was missing at startup; Main creates the folder and then
    /// applies the first-run Vidyo configuration.
    /// </summary>
    public static bool firstStart { get; private set; }
    public static String ConfigFile { get; private set; }
    #endregion

    private const string speakTestLang = "Farsi";
    public const string _MSG_3_SVC_FMT = "@ Voice Call Mode @";

    public static bool _NativeMode = false;
    public static String language;
    public static MinolorClient.VidyoPortalUserService.Entity _Guest;
    public static bool _FirstStart;
    public static bool _CreateMSIClick = false;
    private static Process runningInstance;
    /// <summary>
    /// The settings fields below are filled by LoadSettings and written back by SaveSettings.
    /// </summary>
    public static String lastAccount;
    public static bool minimizeToTray;
    public static bool reportErrors;
    public static bool autoStart;
    /// <summary>
    /// The defaults are set in LoadSettings; SaveSettings writes nothing unless this position lies
    /// inside the primary screen's working area.
    /// </summary>
    public static int formLeft;
    public static int formTop;

    /// <summary>
    /// Option store created after the service objects; Main fills in the publish and subscribe
    /// video defaults here when they are empty.
    /// </summary>
    private static OptionManager ini;

    /// <summary>
    /// WinForms needs a single-threaded apartment for its message loop and its COM-based dialogs.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        try
        {
            SplashForm splash = null;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // These two calls send exceptions from the UI thread to HandleError instead of the
            // default crash dialog; SetUnhandledExceptionMode has to be called before any control
            // is created.
            Application.ThreadException += new ThreadExceptionEventHandler(Program.Application_ThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            bool consoleAttached = MinolorClient.Kernel32.AttachConsole(Process.GetCurrentProcess().Id);
            // Exceptions raised on other threads arrive here and are passed to HandleError.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(HandleException);
            FileInfo info = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // Logs are kept in a folder next to the executable; the user data path is built by
            // plain string concatenation, so any separators must come from the resource strings.
            StaticProperty.ApplicationPath = Path.Combine(info.DirectoryName, Resources.LogPath);
            StaticProperty.UserDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Resources.LastDataPath;
            // The process name used for display is the executable's file name without its
            // extension.
            Name = info.Name.Replace(Resources.ExeExtension, "");
            StaticProperty.WorkingPath = StaticProperty.UserDataPath + Resources.WorkingFolder;
            firstStart = false;
            // The user data folder decides two things: whether this is a first start, and whether
            // to look for another running copy, which is checked only when the folder already
            // exists.
            if (!Directory.Exists(StaticProperty.UserDataPath))
            {
                firstStart = true;
                DirectoryInfo info1 = Directory.CreateDirectory(StaticProperty.UserDataPath);
            }
            else
            {
                Process currentProcess = GetRunningInstance();
                if (currentProcess != null)
                {
                    // Brings the existing copy's window to the front and quits. The finally block
                    // still runs, but recorder and sessionManager are still null, so it only calls
                    // Application.Exit.
                    MinolorClient.User32.SetForegroundWindow(currentProcess.MainWindowHandle);
                    return;
                }
            }

            Theme.Load();
            // Falls back to a generated icon when the theme provides none.
            icon = Theme.Icon != null ? Theme.Icon : Theme.CreateDefaultIcon();
            // The splash runs its own modal loop on a separate thread so the main thread can keep
            // initializing. The lambda assigns the captured local splash.
            ThreadStart ts = new ThreadStart(() => {
                splash = new SplashForm();
                DialogResult diagRes = splash.ShowDialog();
            });
            Thread st = new Thread(ts);
            st.Start();
            // Polls every 10 ms until the splash thread has created the form and its Opacity has
            // reached 1.0, so the wait depends on SplashForm reaching full opacity.
            while (splash == null || splash.Opacity < 1.0)
            {
                Thread.Sleep(10);
            }

            bool localMode = Directory.Exists(StaticProperty.UserDataPath);
            recorder = new Recorder();
            // LoadSettings has to run before LoadLanguage because it chooses the language whose
            // file is loaded.
            LoadSettings();
            // LoadLanguage returns true on failure after showing its own message box. Main then
            // returns and the finally block cleans up.
            if (LoadLanguage())
            {
                return;
            }

            String ErrMsg = null;
            if (!localMode && reportErrors)
            {
                ErrMsg = GetResourceString(Resources.WebsiteCheck);
                if (MessageBox.Show(ErrMsg + Resources.NewLine + GetResourceString(Resources.SendReportQuestion), GetResourceString(Resources.Error)) == DialogResult.OK)
                {
                    ErrorReporter.Send(ErrMsg);
                }
            }
            // Start time for the minimum splash duration that is enforced before the splash
            // closes.
            DateTime dateTime = DateTime.Now;
            MinolorClient.ChangeColor.ChangeIconsColor();
            if (!localMode && ErrMsg != null)
            {
                LogWriter.Send(LogSender.Client, ErrMsg, LogType.Warning, LoggedFor.Developer);
            }

            // Reads the physical memory figures for a one-line diagnostic log entry.
            MinolorClient.Kernel32.MEMORYSTATUS memoryStatus = default(MinolorClient.Kernel32.MEMORYSTATUS);
            MinolorClient.Kernel32.GlobalMemoryStatus(ref memoryStatus);
            string[] systemInfo = new string[5];
            systemInfo[0] = string.Format(Resources.MsgOSVersion, Environment.OSVersion);
            // Bytes are converted to MB by dividing by 1024 twice; for example, 4294967296 bytes
            // gives 4096.
            systemInfo[1] = string.Format(Resources.MsgAvailableMemory, memoryStatus.dwAvailPhys / 1024 / 1024);
            systemInfo[2] = string.Format(Resources.MsgTotalMemory, memoryStatus.dwTotalPhys / 1024 / 1024);
            // The memory load is a used fraction: with 2 GB free out of 8 GB, 1 - 2/8 gives 0.75.
            systemInfo[3] = string.Format(Resources.MsgMemoryLoad, 1f - (float)memoryStatus.dwAvailPhys / (float)memoryStatus.dwTotalPhys);
            systemInfo[4] = string.Format(Resources.MsgProcessor, GetProcessorInfo());
            LogWriter.Send(LogSender.Client, string.Concat(systemInfo), LogType.Information, LoggedFor.Developer);

            // One client instance is shared by the API wrapper and by every service object created
            // below.
            client = new MinolorClient.MinolorClientClass(StaticProperty.UserDataPath, StaticProperty.WorkingPath);
            vidyoClientAPI = new GUI_VidyoClientAPI(client);
            conferenceForm = new ConferenceForm();
            // The owner form is set before Initialize, which receives that form's video panel as
            // its render area.
            vidyoClientAPI.SetOwnerForm(conferenceForm);
            try
            {
                // Removes stale Vidyo log, config and cache files before Initialize. File.Delete
                // does nothing for a missing file; other failures, such as a missing directory,
                // are ignored.
                File.Delete(StaticProperty.WorkingPath + Resources.VidyoLogFile);
                File.Delete(StaticProperty.WorkingPath + Resources.VidyoConfigFile);
                File.Delete(StaticProperty.WorkingPath + Resources.VidyoCacheFile);
            }
            catch
            {
            }
            // A failed initialization throws; the general catch below then logs the error and
            // shows an error form.
            if (!vidyoClientAPI.Initialize(conferenceForm.pnlVideoArea, StaticProperty.UserDataPath, StaticProperty.WorkingPath, Resources.VidyoLogLevel, 0))
            {
                throw new Exception(Resources.MsgVidyoInitFailed, null);
            }
            vidyoClientAPI.RegisterEvents();
            DeviceManager.Load(vidyoClientAPI);
            // The client receives the API reference only after events are registered and devices
            // are loaded.
            client.vidyoAPI = vidyoClientAPI;
            string vidyoVersion = vidyoClientAPI.GetVersion();
            LogWriter.Send(LogSender.Client, Resources.MsgVidyoVersion + vidyoVersion, LogType.Information, LoggedFor.Developer);
            // On first run, echo cancellation and auto start are switched off in the Vidyo
            // configuration.
            if (firstStart)
            {
                VidyoClientRequestConfiguration configuration = vidyoClientAPI.GetConfiguration();
                Console.WriteLine(configuration.currentCamera);
                configuration.SetEchoCancellation(false);
                configuration.enableAutoStart = 0;
                uint configurationResult = vidyoClientAPI.SetConfiguration(configuration);
            }
            string recordPath = Path.Combine(Path.Combine(Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)).FullName, Resources.RecordFolder), Resources.VidyoFolder);
            vidyoClientAPI.SetRecordingPath(recordPath);

            // The service objects are created only after the video API has been initialized and
            // given to the client.
            sessionManager = new SessionManager(client, vidyoClientAPI);
            userCall = new UserCall(client, vidyoClientAPI);
            searchUser = new MinolorClient.SearchUser(client);
            userAccount = new UserAccount(client);
            roomControl = new RoomControl(client);
            controlConference = new ControlConference(client);
            contactManager = new MinolorClient.ContactManager(client);
            iMManager = new IMManager(client, vidyoClientAPI);
            conferenceManager = new MinolorClient.ConferenceManager(vidyoClientAPI, client);
            SendLeaveConferenceAgent = new MinolorClient.ConnectionControler.SendLeaveConferenceAgent();
            networkTest = new NetworkTest();

            // Defaults are written only when an option is empty, so values the user has already
            // saved are kept.
            ini = OptionManager.InstantiateOptions();
            if (string.IsNullOrEmpty(ini.GetValues(Options.PublishVideo)))
            {
                ini.SetValues(Options.PublishVideo, "True");
                LogWriter.Send(LogSender.Client, Resources.MsgSetPublishVideo, LogType.Information, LoggedFor.Developer);
            }
            if (string.IsNullOrEmpty(ini.GetValues(Options.SubscribeVideo)))
            {
                // bool.ToString gives "True", the same text that is written for PublishVideo
                // above.
                bool subValue = true; ini.SetValues(Options.SubscribeVideo, subValue.ToString());
                LogWriter.Send(LogSender.Client, Resources.MsgSetSubVideo, LogType.Information, LoggedFor.Developer);
            }
            string configFilePath = ini.GetValues(Options.ConfigFile);
            LogWriter.Send(LogSender.Client, Resources.MsgFindConfigFileIn + configFilePath, LogType.Information, LoggedFor.Developer);
            mainForm = new MainForm();

            // Keeps the splash visible for at least the configured time: with 3000 ms configured
            // and 1200 ms already spent, the thread sleeps for 1800 ms; if startup took longer,
            // there is no sleep.
            double totalTime = (double)(Resources.InformationTimeWaitMilliSecond);
            TimeSpan Diff = DateTime.Now - dateTime;
            int restTime = (int)(totalTime - Diff.TotalMilliseconds);
            if (restTime > 0)
            {
                Thread.Sleep(restTime);
            }
            LogWriter.Send(LogSender.Client, GetResourceString(Resources.MsgRun), LogType.Information, LoggedFor.Developer);
            // The splash was created on the splash thread, so it is closed through BeginInvoke on
            // that thread rather than directly.
            InvokeOnControl(splash, new MethodInvoker(() => { splash.Close(); }));

            // A first argument equal to the starter marker means the process was launched
            // automatically. The notice runs on its own thread so it does not hold up
            // Application.Run.
            if (args.Length != 0)
            {
                if (args[0] == Resources.starter)
                {
                    autoStart = true;
                    ThreadStart ts5 = new ThreadStart(() =>
                    {
                        DialogResult dr = MessageBox.Show(GetResourceString(Resources.loginEnabled),
                            null, MessageBoxButtons.OK);
                    });
                    Thread th = new Thread(ts5);
                    th.Start();
                }
            }

            // Blocks until the main form closes; the video API is then uninitialized and the
            // finally block runs.
            Application.Run(mainForm);
            LogWriter.Send(LogSender.Client, Resources.MsgMainFormClosed, LogType.Information, LoggedFor.Developer);
            vidyoClientAPI.Uninitialize();
            LogWriter.Send(LogSender.Client, Resources.MsgVidyoUninitialized, LogType.Information, LoggedFor.Developer);
        }
        catch (ThreadAbortException)
        {
            // A thread abort is only logged; silent mode skips the report prompt.
            HandleThreadAbort(true);
        }
        catch (System.Exception exception2)
        {
            // If the language table is unavailable, GetResourceString returns an empty string, and
            // the fixed fallback texts below are used instead of localized ones.
            LogWriter.Send(LogSender.Client, exception2.ToString(), LogType.Error, LoggedFor.Developer);
            MessageForm errorForm;
            String S = GetResourceString(Resources.Error);
            if (!string.IsNullOrEmpty(S))
            {
                // Socket and web failures each get their own localized text; every other exception
                // gets the generic message.
                if (exception2 is SocketException)
                {
                    errorForm = new MessageForm(S, GetResourceString(Resources.ErrorMessageSocketException));
                }
                else if (exception2 is WebException)
                {
                    errorForm = new MessageForm(S, GetResourceString(Resources.ErrorMessageWebException));
                }
                else
                {
                    errorForm = new MessageForm(S, GetResourceString(Resources.ErrorMessageException));
                }
            }
            else
            {
                errorForm = new MessageForm(Resources.Error, Resources.DefaultErrorMessage);
            }
            // Runs the error form as its own message loop so the user can read it before the
            // process ends.
            Application.Run(errorForm);
        }
        finally
        {
            // The finally block runs on every exit from Main, including the early returns; each
            // step checks for null because startup may have stopped before these objects were
            // created.
            if (recorder != null)
            {
                recorder.StopRecording();
            }
            if (sessionManager != null)
            {
                if (client != null)
                {
                    client.Logout();
                    vidyoClientAPI.Uninitialize();
                }
            }
            // Ends every remaining message loop, including the splash thread's loop if it is still
            // open.
            Application.Exit();
        }
    }


    static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
        HandleError(e.Exception);
    }
    /// <summary>
    /// ExceptionObject may not be an Exception; in that case null is passed on, and HandleError
    /// logs it through Convert.ToString.
    /// </summary>
    static void HandleException(object sender, UnhandledExceptionEventArgs e)
    {
        HandleError(e.ExceptionObject as Exception);
    }

    /// <summary>
    /// Returns true on failure. The file path is the working path, then the language name, then the
    /// file suffix. If the selected file is missing, the method switches to the default language.
    /// For example, if the selected file is missing but the default file exists, language becomes
    /// the default and loading succeeds. If both are missing, language is already the default, so
    /// the "language file missing" message is shown. The "selected language missing" message only
    /// appears when a file was found but could not be read.
    /// </summary>
    public static bool LoadLanguage()
    {
        string dataSetPath = StaticProperty.WorkingPath + language + Resources.LangFile;
        bool failed = false;
        if (!File.Exists(dataSetPath))
        {
            language = Resources.DefaultLanguage;
            dataSetPath = StaticProperty.WorkingPath + language + Resources.LangFile;
            if (!File.Exists(dataSetPath))
            {
                failed = true;
            }
        }
        if (!failed)
        {
            try
            {
                XmlReader xmlReader = XmlReader.Create(dataSetPath);
                languageDataSet = new DataSet();
                XmlReadMode xmlRead = languageDataSet.ReadXml(xmlReader);
                xmlReader.Close();
                // Convert.ToBoolean accepts only "True" or "False" in any case; any other text, or
                // a missing table or row, throws and marks the load as failed.
                rtl = Convert.ToBoolean(languageDataSet.Tables[0].Rows[0][0].ToString());
                calendarType = languageDataSet.Tables[0].Rows[0][1].ToString();
            }
            catch (Exception exception)
            {
                LogWriter.Send(LogSender.Client, exception.ToString(), LogType.Error, LoggedFor.Developer);
                failed = true;
            }
        }
        if (failed)
        {
            string currentLanguage = language;
            if (currentLanguage == Resources.DefaultLanguage)
            {
                LogWriter.Send(LogSender.Client, Resources.MsgLangFileMissing + dataSetPath + Resources.MsgLangFileMissingEnd, LogType.Error, LoggedFor.Developer);
                ShowMessage(Resources.LangFileMissingText, Resources.LangFileMissingCaption);
            }
            else
            {
                LogWriter.Send(LogSender.Client, Resources.MsgSelectedLangMissing + dataSetPath + Resources.MsgSelectedLangMissingEnd, LogType.Error, LoggedFor.Developer);
                ShowMessage(Resources.SelectedLangMissingText, Resources.SelectedLangMissingCaption);
            }
        }
        return failed;
    }

    /// <summary>
    /// Writes a key line followed by its value lines. The position takes two value lines (left,
    /// then top), and every other setting takes one. LoadSettings reads this same layout.
    /// </summary>
    public static void SaveSettings()
    {
        try
        {
            Rectangle bounds = Screen.PrimaryScreen.WorkingArea;
            // Keeps a 100-pixel margin: on a 1920-pixel-wide working area, formLeft must be
            // between 0 and 1820. Outside that range no file is written at all, so none of the
            // other settings are saved either.
            if (formLeft >= 0 && formLeft <= bounds.Width - 100 && formTop >= 0 && formTop <= bounds.Height - 100)
            {
                string[] lines = new string[17];
                lines[0] = Resources.SettingPosition;
                lines[1] = formLeft.ToString();
                lines[2] = formTop.ToString();
                lines[3] = Resources.SettingMinimizeToTray;
                lines[4] = minimizeToTray.ToString();
                lines[5] = Resources.SettingReportErrors;
                lines[6] = reportErrors.ToString();
                lines[7] = Resources.SettingLanguage;
                lines[8] = Convert.ToString(language);
                lines[9] = Resources.SettingRecordQuality;
                byte quality = RecordingSettings.Current.Quality;
                lines[10] = quality.ToString();
                lines[11] = Resources.SettingRecordMicrophone;
                lines[12] = RecordingSettings.Current.recordMicrophone.ToString();
                lines[13] = Resources.SettingAutoStart;
                lines[14] = autoStart.ToString();
                lines[15] = Resources.SettingLastAccount;
                lines[16] = lastAccount;
                // Replaces the whole settings file with the lines built above.
                File.WriteAllLines(StaticProperty.SettingsFile, lines);
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            HandleThreadAbort(false);
        }
        catch (System.Exception exception)
        {
            HandleError(exception);
        }
    }

    /// <summary>
    /// Sets defaults first and then overrides them from the settings file. The default position is
    /// 320 pixels from the right edge and 20 from the top; for example, on a 1920-pixel-wide
    /// working area formLeft becomes 1600.
    /// </summary>
    private static void LoadSettings()
    {
        language = Resources.DefaultLanguage;
        Rectangle bounds = Screen.PrimaryScreen.WorkingArea;
        formLeft = bounds.Width - 300 - 20;
        formTop = 20;
        if (File.Exists(StaticProperty.SettingsFile))
        {
            string[] lines = File.ReadAllLines(StaticProperty.SettingsFile);
            // Each key line found takes its value from the line or lines that follow it, so the
            // order of keys in the file does not matter, and keys not listed here are skipped.
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line == Resources.SettingLanguage)
                {
                    language = lines[i + 1];
                }
                else if (line == Resources.SettingPosition)
                {
                    formLeft = int.Parse(lines[i + 1]);
                    formTop = int.Parse(lines[i + 2]);
                }
                else if (line == Resources.SettingMinimizeToTray)
                {
                    minimizeToTray = Convert.ToBoolean(lines[i + 1]);
                }
                else if (line == Resources.SettingReportErrors)
                {
                    reportErrors = Convert.ToBoolean(lines[i + 1]);
                }
                else if (line == Resources.SettingRecordQuality)
                {
                    RecordingSettings.Current.Quality = byte.Parse(lines[i + 1]);
                }
                else if (line == Resources.SettingRecordMicrophone)
                {
                    RecordingSettings.Current.recordMicrophone = Convert.ToBoolean(lines[i + 1]);
                }
                else if (line == Resources.SettingAutoStart)
                {
                    autoStart = Convert.ToBoolean(lines[i + 1]);
                }
                else if (line == Resources.SettingLastAccount)
                {
                    lastAccount = lines[i + 1];
                }
            }
            // The registry is consulted for the language only when there is no settings file.
            return;
        }
        // Registry.GetValue returns null when the key or the value is absent, and language then
        // stays at the default.
        object registryValue = Registry.GetValue(Resources.RegistryKeyPrefix + Application.ProductName, Resources.RegistryLanguageValue, null);
        if (registryValue != null)
        {
            string registryLanguage = registryValue.ToString();
            if (registryLanguage == Resources.RegistryLanguageDefault)
            {
                language = Resources.DefaultLanguage;
            }
            else if (registryLanguage == Resources.RegistryLanguageSecond || registryLanguage == Resources.RegistryLanguageThird)
            {
                language = Resources.SecondLanguage;
            }
        }
    }

    /// <summary>
    /// Returns the name and speed of the first processor the WMI query returns; no results, or any
    /// exception, gives the unknown-processor text.
    /// </summary>
    public static String GetProcessorInfo()
    {
        try
        {
            ManagementObjectSearcher mbs = new ManagementObjectSearcher(Resources.ProcessorQuery);
            foreach (ManagementObject mo in mbs.Get())
            {
                return mo[Resources.ProcessorNameProperty] + Resources.ProcessorSeparator + mo[Resources.ProcessorSpeedProperty];
            }
        }
        catch { }


        return Resources.UnknownProcessor;
    }

    /// <summary>
    /// Runs method on the thread that owns control. If the handle already exists, the call is
    /// queued with BeginInvoke. Otherwise it waits for HandleCreated and runs each time a handle is
    /// created. A null control does nothing, and errors raised while scheduling are ignored.
    /// </summary>
    public static void InvokeOnControl(Control control, MethodInvoker method)
    {
        try
        {
            if (control != null)
            {
                if (control.IsHandleCreated)
                {
                    IAsyncResult result = control.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            // Exceptions thrown by method itself are passed to HandleError, not
                            // swallowed.
                            method();
                        }
                        catch (Exception exception)
                        {
                            HandleError(exception);
                        }
                    }));
                }
                else
                {
                    control.HandleCreated += new EventHandler((sender, e) =>
                    {
                        try
                        {
                            method();
                        }
                        catch (Exception exception)
                        {
                            HandleError(exception);
                        }
                    });
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Finds other processes with this one's name, after removing the Visual Studio host suffix so
    /// a debug run still matches. It drops the current process from the list and returns the first
    /// one left, or null when none are left.
    /// </summary>
    private static Process GetRunningInstance()
    {
        Process current = Process.GetCurrentProcess();
        List<Process> processes = new List<Process>(Process.GetProcessesByName(current.ProcessName.Replace(Resources.VsHostSuffix, "")));
        for (int i = 0; i < processes.Count; i++)
        {
            if (processes[i].Id == current.Id)
            {
                processes.RemoveAt(i);
                break;
            }
        }
        if (processes.Count > 0)
        {
            return processes[0];
        }
        return null;
    }

    /// <summary>
    /// Shows a modal error box; used by LoadLanguage, which runs before any localized text is
    /// available.
    /// </summary>
    public static void ShowMessage(string text, string caption)
    {
        DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Looks up a localized text by key in the language table and returns an empty string, with a
    /// logged warning, when it cannot be found. A null languageDataSet is caught by the general
    /// handler and also leads to an empty string.
    /// </summary>
    public static string GetResourceString(string key)
    {
        try
        {
            // Single quotes are doubled because that is how DataTable filter expressions escape
            // quotes inside a string literal; a null key is treated as empty.
            DataRow[] rows = languageDataSet.Tables[1].Select(Resources.TextFilterStart + (key ?? "").Replace("'", "''") + Resources.TextFilterEnd);
            if (rows != null && rows.Length != 0)
            {
                DataRow row = rows[0];
                if (row != null && row.ItemArray.Length > 1)
                {
                    string text = row[1].ToString();
                    // The text is in column 1. Surrounding line breaks from the XML file are
                    // trimmed: for example, "\nHello\n\r\n" becomes "Hello".
                    if (text.Length > 0 && text[0] == '\n')
                    {
                        text = text.Remove(0, 1);
                    }
                    // The three-character check needs at least three characters, so shorter texts
                    // are returned as they are.
                    if (text.Length > 2)
                    {
                        if (text[text.Length - 1] == '\n' && text[text.Length - 2] == '\r' && text[text.Length - 3] == '\n')
                        {
                            text = text.Remove(text.Length - 3, 3);
                        }
                    }
                    return text;
                }
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            HandleThreadAbort(false);
        }
        catch (System.Exception exception)
        {
            LogWriter.Send(LogSender.Client, exception.ToString(), LogType.Error, LoggedFor.Developer);
        }
        LogWriter.Send(LogSender.Client, Resources.MsgTextNotFound + key, LogType.Warning, LoggedFor.Developer);
        return "";
    }

    /// <summary>
    /// Returns a copy with a red circle containing the number in the bottom-right corner, leaving
    /// the source image unchanged. With a 32x32 image and scale 0.5, the circle fills
    /// (16,16,16,16), and the font starts at 16 pixels.
    /// </summary>
    public static Bitmap DrawNumberOnImage(int number, Bitmap image, Font font, float scale = 0.5f)
    {
        Bitmap bitmap = new Bitmap(image);
        StringFormat format = new StringFormat();
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;
        RectangleF area = new RectangleF(bitmap.Width - bitmap.Width * scale, bitmap.Height - bitmap.Height * scale, bitmap.Width * scale, bitmap.Height * scale);
        Graphics graphics = Graphics.FromImage(bitmap);
        graphics.FillEllipse(Brushes.Red, area);
        int fontSize = (int)(bitmap.Height * scale);
        Font numberFont = new Font(font.FontFamily, fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
        SizeF size = graphics.MeasureString(number.ToString(), numberFont);
        // Shrinks the font one pixel at a time until the number fits the circle's width, so wide
        // numbers such as 100 get smaller digits.
        while (size.Width > bitmap.Width * scale)
        {
            fontSize -= 1;
            numberFont = new Font(font.FontFamily, fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
            size = graphics.MeasureString(number.ToString(), numberFont);
        }
        graphics.DrawString(number.ToString(), numberFont, Brushes.White, area, format);
        return bitmap;
    }

    /// <summary>
    /// Logs the exception. When error reporting is enabled, it asks before sending a report with an
    /// empty message.
    /// </summary>
    public static void HandleError(System.Exception exception)
    {
        LogWriter.Send(LogSender.Client, Convert.ToString(exception), LogType.Error, LoggedFor.Developer);
        if (reportErrors)
        {
            if (MessageBox.Show(GetResourceString(Resources.SendReportQuestion), GetResourceString(Resources.SendReportCaption)) == DialogResult.OK)
            {
                ErrorReporter.Send("");
            }
        }
    }

    /// <summary>
    /// Always logs the abort; when silent is true it returns without showing the report prompt.
    /// </summary>
    public static void HandleThreadAbort(bool silent = false)
    {
        LogWriter.Send(LogSender.Client, Resources.MsgThreadAborted, LogType.Warning, LoggedFor.Developer);
        if (silent)
        {
            return;
        }
        if (reportErrors)
        {
            if (MessageBox.Show(GetResourceString(Resources.SendReportQuestion), GetResourceString(Resources.SendReportCaption)) == DialogResult.OK)
            {
                ErrorReporter.Send("");
            }
        }
    }
}
