/*
 * Starts the desktop client and holds its shared state as static fields that the rest of the
 * program reads and writes. Main builds everything in a fixed order: it resolves the paths,
 * refuses a second running copy, shows a splash on its own thread, then reads the config and the
 * language file. After that it opens the database client and the video client, builds the managers
 * on top of them, and runs the main form until it closes. The remaining methods cover config and
 * language file handling, translated text lookup, cross-thread UI calls, and the common exception
 * handling used across the program.
 */
using MinolorClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Threads;
using A;

namespace Minolor
{
    static partial class Program
    {
        public const string voiceCallMessage = "@ Voice Call Mode @";

        public static string currentRouter = "";
        public static string lastRouter = "";

        public static bool closeRequested = false;
        public static bool voiceCall = false;
        public static bool voiceConference = false;

        public static bool ShowConferenceTime = false;
        public static bool bugReport = false;
        public static bool notifyEntrance = false;
        
        /// <summary>
        /// Set to true only when the Data directory did not exist at startup. In that case Main
        /// creates the directory, skips the running-instance check and applies the initial video
        /// client configuration.
        /// </summary>
        public static bool firstStart
        {
            get;
            private set;
        }

        public static ConferenceForm conferenceForm;
        public static MainForm mainForm;
        public static RollCallForm rollCallForm;
        public static NetworkTest networkTest;
        public static System.Drawing.Icon icon;
        public static string Name;
        public static MinolorClientClass client;
        public static GUISessionManager sessionManager;
        public static GUI_VidyoClientAPI vidyoClientAPI;
        public static GUIUserCall userCall;
        public static SearchUser searchUser;
        public static GUIUserAccount userAccount;
        public static GUIRoomControl roomControl;
        public static GUIControlConference controlConference;
        public static ContactManager contactManager;
        public static GUIRecentCallsManager recentCallsManager;
        public static GUI_IMManager iMManager;
        public static LoginHistoryManager loginHistoryManager;
        public static OptionTableManager optionTableManager;
        public static GUIRecorder recorder;
        public static ConferenceManager conferenceManager;
        public static MinolorServiceManager serviceManager;
        public static string language;
        const string defaultLanguage = "English";
        public static bool rtl;
        public static string calendarType;
        public static DataSet languageDataSet;        
        public static MinolorClient.VidyoPortalUserService.Entity myEntity;
        /// <summary>
        /// Created with the class, so it is never null, unlike the manager fields. Those stay null
        /// until Main reaches the point where they are built.
        /// </summary>
        public static LoginInformation login_information = new LoginInformation();
        public static string myFirstDisplayName;
        public static string CurrentDirectory;
        public static string DataDirectory;
        public static string ConfigFile;
        public static string VidyoVersion;
        public static string email0;
        public static string password0;
        public static string email1;
        public static string password1;
        public static string emailDefault;
        public static string passwordDefault;
        static string pass;
        public static string phoneNumber;

        
        /// <summary>
        /// Screen position of the main form. ReadConfigFile fills it from the config file or a
        /// default, and WriteConfigFile saves it back only while it lies inside the allowed range.
        /// </summary>
        public static int left;
        public static int top;
        public static bool signedin = false;
        /// <summary>
        /// Remembers the last help process so that ShowHelp can close its window before starting
        /// another one.
        /// </summary>
        static Process guideProcess;

        
        
        [STAThread]
        static void Main(string[] args)
        {
            // Every failure during startup or the main message loop lands in the catch blocks
            // below. The finally block then releases whatever had been created by that point.
            try
            {
                #region Initialize

                FileInfo info = new FileInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
                // Every path built below is a plain string concatenation, so CurrentDirectory must
                // end with a backslash. For example, "C:\App" becomes "C:\App\", which gives
                // "C:\App\Data\Config.cfg".
                CurrentDirectory = info.Directory + "\\"; 
                Name = info.Name.Replace(".exe", "");
                DataDirectory = CurrentDirectory + "Data\\";
                ConfigFile = DataDirectory + "Config.cfg";
                firstStart = false;

                //show splash form
                SplashForm welcomeForm = null;
                // A missing Data directory marks a first start. The running-instance check only
                // happens on later starts.
                if (!Directory.Exists(DataDirectory))
                {
                    firstStart = true;
                    DirectoryInfo d = Directory.CreateDirectory(DataDirectory);
                }
                else
                {
                    // If another process with the same name is already running, its window is
                    // brought forward and this copy exits before anything else is set up.
                    Process running = InstanceExists();
                    if (running != null)
                    {
                        User32.ShowWindow(running.MainWindowHandle);
                        return;
                    }
                }

                // The result of this check is kept in a local variable and used twice further
                // down. It decides whether to offer a bug report and whether to write an alert
                // into the new log.
                bool terminated = LogManager.TestLastSuccessfullTermination(DataDirectory);

                //read the brand option
                A.JT.EA();

                icon = A.JT.HO == null ? Minolor.Properties.Resources.icon : A.JT.HO;


                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                bool bl = User32.AllowSetForegroundWindow(System.Diagnostics.Process.GetCurrentProcess().Id);

                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                // The splash runs a modal dialog on its own thread, so its window keeps painting
                // while this thread does the heavy startup work.
                ThreadManager.NewThreadStart(new ThreadStart(() =>
                {
                    welcomeForm = new SplashForm();
                    System.Windows.Forms.DialogResult r = welcomeForm.ShowDialog();
                }));

                // Busy-waits until the splash thread has created the form and the form is fully
                // opaque. Closing it later through Invoke depends on the welcomeForm reference
                // being set by that point.
                while (welcomeForm == null || welcomeForm.Opacity < 1)
                {
                    Thread.Sleep(1);
                }



                //create the recorder
                recorder = new GUIRecorder();

                
                
                                
                //read the config
                ReadConfigFile();                

                //read and initialize language data
                if (ReadLanguage())
                {
                    // ReadLanguage returns true on failure, after it has already shown its own
                    // error. Startup stops here because Lang would return only empty strings.
                    return;
                }

                //report last error if there was.
                string abortReport = null;
                // The bug-report offer only appears when the last run did not reach its end marker
                // and automatic bug reports are enabled in the config.
                if (!terminated && bugReport)
                {
                    abortReport = Lang("Error_Unsuccessfull_Last_Termination");

                    if (QuestionForm.ShowDialog(abortReport + "\n" + Lang("Confirmation_Unsuccessfull_Last_Termination_Report"), Lang("Attention")) == DialogResult.Yes)
                        BugReportForm.ShowDialogWait(abortReport);
                }

                // Marks the start of the minimum splash time. It is taken after the config,
                // language and bug-report steps, so time spent in those steps does not count
                // toward the two seconds.
                DateTime timer = DateTime.Now;

                LogManager.CreateNew();

                if (!terminated && (abortReport != null))
                {
                    LogManager.Log(LogSender.Program, abortReport, LogType.Alert, LoggedFor.Administrator);
                }

                Kernel32.MEMORYSTATUS statusex = new Kernel32.MEMORYSTATUS();
                Kernel32.GlobalMemoryStatus(ref statusex);

                // Memory values are converted from bytes to megabytes, and usage is the used
                // fraction formatted as a percentage. For example, 2048 MB free out of 8192 MB
                // total gives 1 - 0.25, shown as 75%.
                LogManager.Log(LogSender.Program, string.Format("Minolor Desktop Version: {0}\nPhysical Memory Free: {1} MBs\nPhysical Memory Total: {2} MBs\nPhysical Memory Usage: {3:p}\nOperating System: {4}",
                    Application.ProductVersion,
                    statusex.dwAvailPhys / 1024 / 1024,
                    statusex.dwTotalPhys / 1024 / 1024,
                    1.0f - ((float)statusex.dwAvailPhys / (float)statusex.dwTotalPhys),
                    Program.GetOSFriendlyName()), LogType.None, LoggedFor.Administrator);


                //the connection form. Will be disposed when we leave the conference.
                conferenceForm = new ConferenceForm();

                #endregion

                #region Initial Data Managers

                //initialize database
                client = new MinolorClientClass(DataDirectory, CurrentDirectory);
                try
                {
                    // A FileNotFoundException here leads to a local installer being run. Any other
                    // exception goes to the outer catch.
                    client.InitializeDataBase();
                }
                catch (FileNotFoundException exception)
                {
                    if (File.Exists(CurrentDirectory + "SSCERuntime_x86-ENU.msi"))
                    {
                        LogManager.Log(LogSender.Program, "The installer of SQL Server Compact Edition does exist. It will be installed.", LogType.None, LoggedFor.Programmer);
                        // The installer runs with the /qb switch, and this thread waits for it to
                        // finish. A fresh copy of this executable is then started, and this run
                        // returns; the finally block still cleans up.
                        Process sqlInstaller = Process.Start(CurrentDirectory + "SSCERuntime_x86-ENU.msi", "/qb");
                        sqlInstaller.WaitForExit();
                        LogManager.Log(LogSender.Program, "   Installation finnished. Trying to initialize MinolorClientClass.", LogType.None, LoggedFor.Programmer);

                        Process.Start(CurrentDirectory + Name + ".exe");
                        return;
                    }
                    else
                    {
                        LogManager.Log(LogSender.Program, "The installer of SQL Server Compact Edition does not exist.", LogType.None, LoggedFor.Programmer);
                        // The FileNotFoundException is wrapped as the inner exception. The outer
                        // catch picks its message according to the inner exception's type.
                        throw new DllNotFoundException("", exception);
                    }
                }

                //delete any unprocessed file.
                try
                {
                    // These deletions share one try block, so if one of them fails, the ones after
                    // it are skipped and startup continues.
                    File.Delete(DataDirectory + "test.wav");
                    File.Delete(DataDirectory + "update.exe");
                    File.Delete(DataDirectory + "upload.zip");
                }
                catch { }


                //initialize vidyoClientAPI. proccess the request for config
                vidyoClientAPI = new GUI_VidyoClientAPI(client);
                // The client is given the video API before Start is called. A false result from
                // Start aborts startup through the outer catch.
                client.vidyoAPI = vidyoClientAPI;
                if (!vidyoClientAPI.Start(conferenceForm.pnlVideoArea, DataDirectory, CurrentDirectory, "Minolor Desktop", 43457))
                    throw new TypeInitializationException("Vidyo Client DLL not started!", null);

                vidyoClientAPI.CancelLogIn();
                vidyoClientAPI.SignOff();

                VidyoVersion = vidyoClientAPI.GetVersion();
                LogManager.Log(LogSender.VidyoClientAPI, "VidyoClientDLL Version:   " + VidyoVersion, LogType.None, LoggedFor.Administrator);

                // The proxy and auto-start settings are only forced on the first start. Later runs
                // keep whatever configuration the video client already holds.
                if (firstStart)
                {
                    VidyoClient.Net.Structures.VidyoClientRequestConfiguration configuration = vidyoClientAPI.GetConfiguration();
                    configuration.ProxyWebIE = false;
                    configuration.enableAutoStart = 0;
                    uint ret = vidyoClientAPI.SetConfiguration(configuration);
                }
                // The font comes from the system's Fonts folder, for example
                // C:\Windows\Fonts\tahoma.ttf.
                string fontPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts), "tahoma.ttf");
                vidyoClientAPI.SetFontFile(fontPath);
                vidyoClientAPI.EnableAppShare(true);

                //initialize data managers.
                sessionManager = new GUISessionManager(client, vidyoClientAPI);
                userCall = new GUIUserCall(client, vidyoClientAPI);
                searchUser = new SearchUser(client);
                userAccount = new GUIUserAccount(client);
                roomControl = new GUIRoomControl(client);
                controlConference = new GUIControlConference(client);
                contactManager = new ContactManager(client);
                recentCallsManager = new GUIRecentCallsManager(client);
                // The IM manager is created only after both the client and the video API exist.
                // The finally block relies on it being non-null to decide that both of them need
                // to be uninitialized.
                iMManager = new GUI_IMManager(client, vidyoClientAPI);
                conferenceManager = new ConferenceManager(client, vidyoClientAPI);

                //roll call form
                rollCallForm = new RollCallForm();
                
                //network testing form
                networkTest = new NetworkTest();

                //login history manager
                loginHistoryManager = new LoginHistoryManager(client, vidyoClientAPI);

                optionTableManager = new OptionTableManager(client);
                serviceManager = new MinolorServiceManager();

                // Stores a default of "8" only when the option is missing, so a value already
                // saved in the database is never overwritten. The value is then read back,
                // whichever path was taken.
                if (!optionTableManager.FindOption("participantsLimit"))
                {
                    optionTableManager.SetOptions("participantsLimit", "8");
                    LogManager.Log(LogSender.Program, "ParticipantsLimit is set to 8 in database in program", LogType.None, LoggedFor.Programmer);
                }

                string participantLimit = optionTableManager.GetOptions("participantsLimit");
                LogManager.Log(LogSender.Program, "ParticipantsLimit is already exist in database as " + participantLimit, LogType.None, LoggedFor.Programmer);

                #endregion

                #region Start The Main Form

                mainForm = new MainForm();

                //keep the splash screen for 2 seconds.
                int d2 = 2000 - (int)(DateTime.Now - timer).TotalMilliseconds;
                if (d2 > 0)
                {
                    Thread.Sleep(d2);
                }

                LogManager.Log(LogSender.Program, Lang("Info_Successfull_Open"), LogType.None, LoggedFor.Administrator);

                //Hide the splash screen
                Invoke(welcomeForm, new MethodInvoker(() =>
                {
                    welcomeForm.Close();
                }));

                if (args.Length != 0)
                {
                    // With "/u" as the first argument, entrance notification is turned off in
                    // memory, and the change log is shown on a separate thread so it does not
                    // block Application.Run.
                    if (args[0] == "/u")
                    {
                        notifyEntrance = false;
                        ThreadManager.NewThreadStart(new ThreadStart(() =>
                            {
                                DialogResult r = MessageForm.ShowDialog(Lang("Change_Log"));
                            }));
                    }
                }

                
                // Blocks until the main form closes. The shutdown steps after it run only on this
                // normal path.
                Application.Run(mainForm);

                LogManager.Log(LogSender.Program, "Vidyo Uninitializing...", LogType.None, LoggedFor.Programmer);
                vidyoClientAPI.Uninitialize();
                LogManager.Log(LogSender.Program, "Vidyo Uninitialized", LogType.None, LoggedFor.Programmer);
                // The end marker tells the next start that this run ended normally.
                LogManager.SuccessfullTermination();
                #endregion
            }
            catch (ThreadAbortException exc)
            {
                // With no argument, HandleThreadException may offer a bug report if bugReport is
                // enabled.
                HandleThreadException();
            }
            catch (Exception exc)
            {
                LogManager.Log(LogSender.Program, exc.ToString(), LogType.Error, LoggedFor.Administrator);
                // Lang returns an empty string when no language data is loaded, for example when
                // the failure happened before ReadLanguage. In that case a fixed English message
                // is used instead of translated text.
                string captionOK = Lang("OK");
                MessageForm messageForm;
                if (!string.IsNullOrEmpty(captionOK))
                {
                    if (exc.InnerException as DllNotFoundException != null)
                    {
                        messageForm = new MessageForm(captionOK, Lang("Error_Dll_Not_Found"));
                    }
                    else if (exc.InnerException as ApplicationException != null)
                    {
                        messageForm = new MessageForm(captionOK, Lang("Error_Vidyo_Start_Failed"));
                    }
                    else
                    {
                        messageForm = new MessageForm(captionOK, Lang("Error_Program_Exception"));
                    }
                }
                else
                {
                    messageForm = new MessageForm("OK", "Application has been encountered some problems.\nApplication will be close.");
                }
                // Starts a message loop of its own, because the main form's loop is not running at
                // this point.
                Application.Run(messageForm);
            }
            finally
            {
                // Each resource is checked first, because the exception may have happened before
                // it was created. ThreadManager.CloseAllThreads runs last, after the database and
                // video client are released.
                if(searchUser!=null)
                    searchUser.Abort();
                if (iMManager != null && client != null)
                {
                    client.UninitializeDataBase();
                    vidyoClientAPI.Uninitialize();
                }

                ThreadManager.CloseAllThreads();
            }
        }

        /// <summary>
        /// Handles exceptions on Windows Forms UI threads, which CatchException mode routes here
        /// instead of ending the process. They are only logged.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogManager.LogException(e.Exception);
        }

        /// <summary>
        /// Exceptions on non-UI threads arrive here. They are logged, but the runtime still decides
        /// whether the process ends.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogManager.LogException((Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Returns true on failure, which is the opposite of a success flag. It first tries
        /// "&lt;language&gt;.lng" in the program directory, then falls back to the default
        /// language. Only when that file is also missing or unreadable does it report an error.
        /// </summary>
        public static bool ReadLanguage()
        {
            string path = Program.CurrentDirectory + language + ".lng";
            bool test = false;
            if (!File.Exists(path))
            {
                // The fallback changes Program.language itself, so later config writes save the
                // default language rather than the missing one.
                Program.language = defaultLanguage;
                path = Program.CurrentDirectory + language + ".lng";
                if (!File.Exists(path))
                {
                    test = true;
                }
            }
            if (!test)
            {
                try
                {
                    XmlReader xr = XmlReader.Create(path);
                    Program.languageDataSet = new DataSet();
                    XmlReadMode result = Program.languageDataSet.ReadXml(xr);
                    xr.Close();
                    // Right-to-left layout comes from the fourth column and the calendar type from
                    // the fifth column of the first row in the first table. A missing table, row
                    // or column, or a value that is not a boolean, is handled by the catch below
                    // as a corrupt file.
                    Program.rtl = Convert.ToBoolean(Program.languageDataSet.Tables[0].Rows[0][3].ToString());
                    Program.calendarType = Program.languageDataSet.Tables[0].Rows[0][4].ToString();
                }
                catch(Exception ex)
                {
                    LogManager.Log(LogSender.Program, ex.ToString(), LogType.Error, LoggedFor.Programmer);
                    test = true;
                }
            }
            if (test)
            {
                // These messages are written directly instead of looked up through Lang, because
                // the language data could not be loaded. The Farsi text is chosen only when Farsi
                // was the language attempted.
                if (Program.language == "Farsi")
                {
                    LogManager.Log(LogSender.Program, "فایل زبان " + path + " آسیب دیده است..", LogType.Error, LoggedFor.Administrator);
                    Program.ShowCriticalError("یکی از فایل های برنامه آسیب دیده است.\nلطفا برنامه را دوباره نصب کنید.", "خطا");
                }
                else
                {
                    LogManager.Log(LogSender.Program, "Language File" + path + " is corrupt.", LogType.Error, LoggedFor.Administrator);
                    Program.ShowCriticalError("One of the application files is corrupted.\nPlease reinstall the application.", "Error");
                }
            }
            return test;
        }

        /// <summary>
        /// Writes the config as pairs of a header line followed by one or more value lines, which
        /// is the layout ReadConfigFile parses. The whole write is skipped when the form position
        /// is out of range. For example, on a 1920x1080 screen it only writes when left is between
        /// 0 and 1618 and top is between 0 and 478.
        /// </summary>
        public static void WriteConfigFile()
        {
            try
            {
                if ((left >= 0) && (left <= Screen.PrimaryScreen.Bounds.Width - 302) &&
                    (top >= 0) && (top <= Screen.PrimaryScreen.Bounds.Height - 602))
                {
                    String[] result = new String[] { 
                        "[MainFormLocation]" , left.ToString(), top.ToString(),
                        "[ConferenceTimeEnabled]" , ShowConferenceTime.ToString(),
                        "[AutomaticBugReportEnabled]" , bugReport.ToString(),
                        "[Language]" , language.ToString(),

                        "[RecFPS]" , recorder.FPS.ToString(),
                        "[RecMic]" , recorder.recordMicrophone.ToString(),
                        "[NotifyEntrance]" , notifyEntrance.ToString(),
                        "[phoneNumber]" , phoneNumber
                    };

                    // Replaces the whole file each time, so an entry dropped from this array
                    // disappears from the config on the next save.
                    File.WriteAllLines(ConfigFile, result);
                }
            }
            catch (ThreadAbortException ex)
            {
                HandleThreadException();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Sets defaults first, then overrides them from the config file if one exists. Only when
        /// there is no config file does it take the language from the registry value saved under
        /// the program's name. For example, a 1920-wide screen gives a default left of 1920 - 302 -
        /// 10 = 1608 and a top of 10.
        /// </summary>
        internal static void ReadConfigFile()
        {
            language = Program.defaultLanguage;
            Rectangle rect = Screen.PrimaryScreen.Bounds;
            left = rect.Width - 302 
                - 10;
            top = 10;
            if (File.Exists(ConfigFile))
            {
                String[] lines = File.ReadAllLines(ConfigFile);
                // Every line is checked against the known headers, so the order of entries does
                // not matter and unknown lines are ignored. The value lines come right after their
                // header: one line for most entries, two for the location.
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    switch (line)
                    {
                        case "[Language]":
                            language = lines[i + 1];
                            break;
                        case "[MainFormLocation]":
                            left = Convert.ToInt32(lines[i + 1]);
                            top = Convert.ToInt32(lines[i + 2]);
                            break;
                        case "[ConferenceTimeEnabled]":
                            ShowConferenceTime = Convert.ToBoolean(lines[i + 1]);
                            break;
                        case "[AutomaticBugReportEnabled]":
                            bugReport = Convert.ToBoolean(lines[i + 1]);
                            break;
                        case "[RecFPS]":
                            // This case writes into the recorder, so Main must create the recorder
                            // before calling this method.
                            recorder.FPS = Convert.ToByte(lines[i + 1]);
                            break;
                        case "[RecMic]":
                            recorder.recordMicrophone = Convert.ToBoolean(lines[i + 1]);
                            break;
                        case "[NotifyEntrance]":
                            notifyEntrance = Convert.ToBoolean(lines[i + 1]);
                            break;
                        case "[phoneNumber]":
                            phoneNumber = lines[i + 1];
                            break;
                    }
                }
                // When a config file exists, the registry setup language is never consulted, even
                // if the file has no [Language] entry.
                return;
            }

            object reg = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\" + Name, "SetupLanguage", null);
            if (reg != null)
            {
                string lang = reg.ToString();
                switch (lang)
                {
                    case "1065"://Farsi
                        language = "Farsi";
                        return;
                    case "1025"://Arabic
                        language = "Arabic";
                        return;
                    case "1033"://English
                        language = "English";
                        return;
                    default:
                        language = Program.defaultLanguage;
                        return;
                }
            }
        }
        
        /// <summary>
        /// Runs two WMI queries on the operating system class and joins the caption and
        /// architecture with " - ". Any exception, or a missing property, gives "Unknown" instead.
        /// </summary>
        public static string GetOSFriendlyName(){

            try
            {
                var name = (from x in new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get().Cast<ManagementObject>()
                            select x.GetPropertyValue("Caption")).FirstOrDefault();

                var superV = (from y in new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get().Cast<ManagementObject>()
                              select y.GetPropertyValue("OSArchitecture")).FirstOrDefault();

                if (name != null && superV != null)
                    return name + " - " + superV;

            }

            catch{}

            return "Unknown";
        }

        /// <summary>
        /// Runs the delegate on the control's UI thread without blocking the caller. If the handle
        /// does not exist yet, the call is deferred until the HandleCreated event fires. A null
        /// control means nothing runs. Exceptions thrown by the delegate go to HandleException, and
        /// everything else is swallowed.
        /// </summary>
        public static void Invoke(Control control, MethodInvoker invoker)
        {
            try
            {
                if (control != null && !control.IsHandleCreated)
                {
                    control.HandleCreated += delegate(object s, EventArgs e)
                    {
                        try
                        {
                            invoker();
                        }
                        catch (Exception exc)
                        {
                            HandleException(exc);
                        }
                    };
                }
                else if (control != null && control.IsHandleCreated)
                    control.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            invoker();
                        }
                        catch (Exception exc)
                        {
                            HandleException(exc);
                        }
                    }));
            }
            catch { }
        }

        /// <summary>
        /// Disposes a control only if it is non-null and not yet disposed, and ignores any
        /// exception, so it can be called on a control more than once.
        /// </summary>
        public static void Dispose(Control control)
        {
            try
            {
                if (control != null && !control.IsDisposed)
                    control.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Removes the .vshost suffix from the process name so a debug host process is matched
        /// under the plain name. After filtering out its own process ID, it returns the first other
        /// match, or null if there is none.
        /// </summary>
        static Process InstanceExists()
        {
            Process current = Process.GetCurrentProcess();
            List<Process> processes = new List<Process>(Process.GetProcessesByName(current.ProcessName.Replace(".vshost", "")));
            for (int i = 0; i < processes.Count; i++)
            {
                if (processes[i].Id == current.Id)
                {
                    processes.RemoveAt(i);
                    break;
                }
            }
            if (processes.Count > 0)
                return processes[0];
            return null;
        }

        public static void ShowCriticalError(string message, String caption)
        {
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Looks up the row whose id matches in the second table of the language data and returns
        /// the text in its second column. Single quotes are doubled so the id cannot break the
        /// Select filter. A leading newline is removed, and so is a trailing newline followed by
        /// two spaces. For example, "\nHello\n  " becomes "Hello". Any miss is logged and returns
        /// an empty string.
        /// </summary>
        public static String Lang(String id)
        {
            try
            {
                DataRow[] dataRowArray = Program.languageDataSet == null ? null : Program.languageDataSet.Tables[1].Select("id = '" + (id ?? "").Replace("'", "''") + "'");
                if ((dataRowArray != null) && (dataRowArray.Length != 0))
                {
                    DataRow dataRow = dataRowArray[0];
                    if ((dataRow != null) && (dataRow.ItemArray.Length > 1))
                    {
                        string text = dataRow[1].ToString();
                        if (text.Length > 0 && text[0] == '\n')
                            text = text.Remove(0, 1);
                        if (text.Length > 2 && text[text.Length - 1] == ' ' && text[text.Length - 2] == ' ' && text[text.Length - 3] == '\n')
                            text = text.Remove(text.Length - 3, 3);
                        return text;
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                HandleThreadException();
            }
            catch (Exception exc)
            {
                HandleException(exc);
            }
            LogManager.LogAsync(LogSender.Program, "No Translation for: " + id, LogType.Warn, LoggedFor.Programmer);
            return ("");
        }

        /// <summary>
        /// Draws a count badge on a copy of the picture, so the original bitmap is left unchanged.
        /// An orange ellipse fills the bottom-right corner, sized to a fraction of the picture
        /// given by scale, and the number is centred in it.
        /// </summary>
        public static System.Drawing.Bitmap DrawNum(int unread, System.Drawing.Bitmap pic, System.Drawing.Font font, float scale = 0.5f)
        {
            Bitmap outlineBmp = new Bitmap(pic);

            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;

            RectangleF ellipseRect = new RectangleF(outlineBmp.Width - (outlineBmp.Width * scale), outlineBmp.Height - (outlineBmp.Height * scale),
                outlineBmp.Width * scale, outlineBmp.Height * scale);

            Graphics drawingArea = Graphics.FromImage(outlineBmp);
            drawingArea.FillEllipse(System.Drawing.Brushes.Orange, ellipseRect);

            //Calculate max size to fir this message inside pic
            int _fontSize = (int)(outlineBmp.Height * scale);

            Font _font = new System.Drawing.Font(font.Name, _fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            SizeF stringSize = drawingArea.MeasureString(unread.ToString(), _font);

            // Shrinks the font one pixel at a time until the number fits the ellipse width. For
            // example, on a 32x32 picture with a scale of 0.5, the ellipse is 16x16 at (16,16) and
            // the font starts at 16 px. A long number like 123 keeps shrinking until it measures
            // 16 px wide or less.
            while (stringSize.Width > outlineBmp.Width * scale)
            {
                _fontSize--;
                _font = new System.Drawing.Font(font.Name, _fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                stringSize = drawingArea.MeasureString(unread.ToString(), _font);
            }

            drawingArea.DrawString(unread.ToString(), _font, System.Drawing.Brushes.Black, ellipseRect, stringFormat);

            return outlineBmp;
        }

        /// <summary>
        /// Always logs the exception. It only asks the user about a bug report when automatic bug
        /// reports are enabled, and the report form opens without blocking the caller.
        /// </summary>
        public static void HandleException(Exception ex)
        {
            LogManager.Log(LogSender.Program, ex.ToString(), LogType.Warn, LoggedFor.Administrator);

            if (bugReport && QuestionForm.ShowDialog(Lang("Error_Handle_Exception"), Lang("Caption_Handle_Exception")) == DialogResult.Yes)
                BugReportForm.ShowDialogAsync("");
        }

        /// <summary>
        /// With silent set to true, only the log entry is written. Otherwise it offers the same
        /// bug-report prompt as HandleException.
        /// </summary>
        public static void HandleThreadException(bool silent = false)
        {
            LogManager.Log(LogSender.Program, "Thread Abort Exception.", LogType.Delicate, LoggedFor.Administrator);
            if (silent)
                return;

            if (bugReport && QuestionForm.ShowDialog(Lang("Error_Handle_Exception"), Lang("Caption_Handle_Exception")) == DialogResult.Yes)
                BugReportForm.ShowDialogAsync("");
        }

        /// <summary>
        /// Releasing mouse capture and then sending a non-client left-button-down message on the
        /// caption makes Windows start a title-bar drag. The form then follows the mouse even if it
        /// has no border.
        /// </summary>
        public static void MoveForm(Form form)
        {
            User32.ReleaseCapture();
            IntPtr s1 = User32.SendMessage(form.Handle, User32.WM_NCLBUTTONDOWN, User32.HT_CAPTION, 0);
        }

        public static void ShowHelp(string name)
        {
            try
            {
                // Only the most recently started help process is tracked. Its main window is asked
                // to close before a new one starts with the requested name as its argument.
                if (guideProcess != null)
                    if (!guideProcess.HasExited)
                        guideProcess.CloseMainWindow();
                // The path is given with this system's separators: the runtime finds guide.exe.config
                // (its binding redirects) only beside a path it can read as is.
                guideProcess = Process.Start(Program.CurrentDirectory.Replace('\\', Path.DirectorySeparatorChar) + "guide.exe", name);
            }
            catch (ThreadAbortException exc)
            {
                HandleThreadException();
            }
            catch (Exception exc)
            {
                HandleException(exc);
            }
        }

    }
}
