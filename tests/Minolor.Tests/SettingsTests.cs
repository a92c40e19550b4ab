/*
 * Tests for the client's settings pages, the device test window and the update-file reader, driven
 * through real WinForms controls. Start points the static Program fields at a fresh folder with a
 * new database, option table and started engine, so each test begins from clean state. Host shows
 * a page in a form so its Load runs. Field reads private controls by reflection. Click calls a
 * private handler while a timer closes and records any modal dialogs. Tests then check the engine
 * configuration, the option table, the registry or config files, often reloading a page to confirm
 * the values persisted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Minolor.Business.Options;
using Minolor.Infrastructure.Log;
using MinolorClient;
using MinolorClient.Business.Directory;
using VidyoClient.Net.Structures;
using Xunit;

namespace Minolor.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so tests that overwrite the same
    /// static Program fields never run in parallel.
    /// </summary>
    [Collection("Program state")]
    public class SettingsTests
    {
        /// <summary>
        /// The order matters: the database is initialized before the option table manager and
        /// engine are built on the same client. Both CurrentDirectory and DataDirectory end with a
        /// separator, so later path joins by concatenation land inside the folder.
        /// </summary>
        private static string Start()
        {
            string folder = InfrastructureTests.NewFolder();
            MinolorClientClass client = new MinolorClientClass(folder + "\\", folder);
            client.InitializeDataBase();
            Program.optionTableManager = new OptionTableManager(client);
            Program.vidyoClientAPI = new GUI_VidyoClientAPI(client);
            Program.vidyoClientAPI.Start(new Panel(), folder, folder, "Minolor", 0);
            Program.CurrentDirectory = Program.DataDirectory = folder + Path.DirectorySeparatorChar;
            Program.bugReport = false;
            return folder;
        }

        /// <summary>
        /// Shows the page in a window of its own (its Load runs), as MainPage does.
        /// </summary>
        private static Form Host(Control page)
        {
            Form form = new Form();
            form.Controls.Add(page);
            form.Show();
            // Pumping pending messages lets Load and layout finish before the test reads or
            // changes the page's controls.
            Application.DoEvents();
            return form;
        }

        private static T Field<T>(object owner, string name)
        {
            // A misspelt name makes GetField return null and the call throw
            // NullReferenceException. A wrong T throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls the handler while a timer closes every message box it opens; gives their texts.
        /// </summary>
        private static List<string> Click(object owner, string handler)
        {
            List<string> shown = new List<string>();
            // A WinForms timer ticks through the message loop, and a modal dialog runs its own
            // loop, so ticks still fire while the handler is blocked inside ShowDialog or a
            // message box.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // The modal forms are copied to a list first because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Dialogs with a private msgbox_text field report that text. Any other
                        // modal form reports its caption.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                // The handler gets a null sender and empty arguments. An exception it throws comes
                // back wrapped in TargetInvocationException. When the using block ends, the timer
                // is disposed, so dialogs opened afterwards are not closed.
                owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
            }
            return shown;
        }

        [Fact]
        public void DevicesPageListsAndSelectsTheEngineDevices()
        {
            Start();
            DevicesSettingPage page = new DevicesSettingPage();
            VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
            // The combo box must list the engine's speaker names in the same order.
            Assert.Equal(configuration.GetSpeakers(), Field<ComboBox>(page, "speakerComboBox").Items.Cast<string>());
            Assert.Equal((int)configuration.currentMicrophone, Field<ComboBox>(page, "microphoneComboBox").SelectedIndex);
            page.Dispose();
            // Disposing the page must leave the engine without a reference to it.
            Assert.Null(Program.vidyoClientAPI.devicesSettingPage);
        }

        [Fact]
        public void DeviceTestOpensFromTheDevicesPageWithItsSpeakerRowAndFindsNoSoundDevice()
        {
            Start();
            Form host = Host(new DevicesSettingPage());
            string microphoneText = null;
            bool speakerRowShown = false;
            // The timer waits until the DeviceTestForm opened by testButton exists, inspects it,
            // and then closes it so PerformClick can return.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    DeviceTestForm form = Application.OpenForms.OfType<DeviceTestForm>().SingleOrDefault();
                    // Ticks that fire before the form appears do nothing.
                    if (form == null)
                        return;
                    // The timer is stopped first so a later tick cannot handle the same form
                    // twice.
                    timer.Stop();
                    // The speaker row counts as shown when the sound tab is tall enough to hold
                    // the play button's bottom edge without clipping it.
                    speakerRowShown = Field<TabPage>(form, "Page_Sound").ClientSize.Height >= Field<Button>(form, "Button_SpeakerOutputPlay").Bottom;
                    form.GetType().GetMethod("Button_MicrophonePlay_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    // If no sound device is found, the button keeps its localized play caption.
                    microphoneText = Field<Button>(form, "Button_MicrophonePlay").Text;
                    form.Close();
                };
                timer.Start();
                ((Button)host.Controls.Find("testButton", true)[0]).PerformClick();
            }
            // If the form never opened, this stays false and the test fails.
            Assert.True(speakerRowShown);
            Assert.Equal(Program.Lang("Device_MicrophonePlay"), microphoneText);
            host.Close();
        }

        [Fact]
        public void NetworkPageSavesMediaPortsAndRefusesAPortOverTheLimit()
        {
            string folder = Start();
            NetworkSettingPage page = new NetworkSettingPage();
            Form form = Host(page);
            Field<NumericUpDown>(page, "numericUpDownLowPort").Value = 6000;
            Field<NumericUpDown>(page, "numericUpDownHighPort").Value = 6100;
            // An empty list means Apply showed no message box for the valid range 6000 to 6100.
            Assert.Empty(Click(page, "buttonApply_Click"));
            VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
            Assert.Equal(6000, (int)configuration.mediaLowPort);
            Assert.Equal(6100, (int)configuration.mediaHighPort);

            Field<NumericUpDown>(page, "numericUpDownHighPort").Value = 20000;
            // A high port of 20000 is refused with the InvalidMediaPort message, and the previous
            // value 6100 stays in the engine.
            Assert.Equal(new[] { Program.Lang("InvalidMediaPort") }, Click(page, "buttonApply_Click"));
            Assert.Equal(6100, (int)Program.vidyoClientAPI.GetConfiguration().mediaHighPort);
            form.Close();

            // After a restart the engine has its configuration again and the page shows it.
            Program.vidyoClientAPI = new GUI_VidyoClientAPI(new MinolorClientClass(folder + "\\", folder));
            // A new client and engine on the same folder stand in for a restart.
            // InitializeDataBase is not called again, and the saved configuration is read back.
            Program.vidyoClientAPI.Start(new Panel(), folder, folder, "Minolor", 0);
            page = new NetworkSettingPage();
            form = Host(page);
            Assert.Equal(6100, Field<NumericUpDown>(page, "numericUpDownHighPort").Value);
            form.Close();
            // The engine's saved configuration is not taken for the last session's log, which the start checks.
            Assert.True(LogManager.TestLastSuccessfullTermination(folder));
            // Marks the log as ended normally so a later start on this folder sees a clean
            // termination.
            LogManager.SuccessfullTermination();
        }

        [Fact]
        public void NetworkTestRunsFromTheNetworkPageAndStopsAtItsHiddenConstants()
        {
            string folder = Start();
            Program.networkTest = new A.NetworkTest();
            // Reads the previous log state for this folder before a new log file is created.
            LogManager.TestLastSuccessfullTermination(folder);
            LogManager.CreateNew();
            List<string> logged = new List<string>();
            // The lock guards the list because log events may be raised from another thread.
            LogManager.logEvent = (time, sender, message, type, loggedFor) => { lock (logged) logged.Add(message); };
            Form host = Host(new NetworkSettingPage());
            ((Button)host.Controls.Find("buttonNetworkTest", true)[0]).PerformClick();
            // Polls at most 100 times at 50 ms, so it gives up after about 5 seconds. ToArray
            // takes a snapshot to search.
            for (int i = 0; i < 100 && !logged.ToArray().Any(m => m.Contains("ArgumentNullException")); i++)
                System.Threading.Thread.Sleep(50);
            // The hook is cleared before closing so later tests do not add to this list.
            LogManager.logEvent = null;
            LogManager.SuccessfullTermination();
            host.Close();
            Assert.Contains(logged.ToArray(), m => m.StartsWith("System.ArgumentNullException") && m.Contains("A.EmbeddedConstants.GetInt32"));
        }

        [Fact]
        public void SecurityPageSendsTheManualProxyToTheEngineAndSavesIt()
        {
            Start();
            SecuritySettingPage page = new SecuritySettingPage();
            Form form = Host(page);
            Field<RadioButton>(page, "rdbManuallyProxySetting").Checked = true;
            Field<CheckBox>(page, "chkSelectProxyHTTPS").Checked = true;
            Field<TextBox>(page, "txbProxyIpAddress").Text = "127.0.0.1";
            Field<TextBox>(page, "txbProxyIpAddressPort").Text = "3128";
            Field<TextBox>(page, "txbProxyUsername").Text = "alice";
            Field<TextBox>(page, "txtProxyPassword").Text = "secret";
            // An empty result means Apply showed no message box.
            Assert.Empty(Click(page, "btnApply_Click"));
            VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
            Assert.Equal("127.0.0.1", configuration.webProxyAddress);
            // The port and password go to the option table, while the address is checked in the
            // engine configuration.
            Assert.Equal("3128", Program.optionTableManager.GetOptions("webProxyPort"));
            Assert.Equal("secret", Program.optionTableManager.GetOptions("webProxyPassword"));
            // A successful Apply closes the window that hosts the page.
            Assert.True(form.IsDisposed);

            page = new SecuritySettingPage();
            form = Host(page);
            // A newly built page reads the saved settings back.
            Assert.True(Field<RadioButton>(page, "rdbManuallyProxySetting").Checked);
            Assert.Equal("alice", Field<TextBox>(page, "txbProxyUsername").Text);
            form.Close();

            // The network page's Apply keeps the proxy of the security page.
            NetworkSettingPage network = new NetworkSettingPage();
            form = Host(network);
            Field<NumericUpDown>(network, "numericUpDownLowPort").Value = 6000;
            Field<NumericUpDown>(network, "numericUpDownHighPort").Value = 6100;
            Click(network, "buttonApply_Click");
            form.Close();
            page = new SecuritySettingPage();
            form = Host(page);
            // The manual proxy choice must survive the network page's Apply, which also writes the
            // engine configuration.
            Assert.True(Field<RadioButton>(page, "rdbManuallyProxySetting").Checked);
            form.Close();
        }

        [Fact]
        public void OptionsPageAppliesAutoStartAndAutoAnswerAndTheSearchAddress()
        {
            string folder = Start();
            // options.xml supplies the public search address that Apply copies into
            // Global.PublicRoomSearchTarget.
            File.WriteAllText(Path.Combine(folder, "options.xml"), "<Root url=\"http://127.0.0.1/search\" language=\"English\" />");
            // The Run key is created in case it is missing, so the asserts that open it later do
            // not get null.
            Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
            Program.ConfigFile = Path.Combine(folder, "Config.cfg");
            OptionsSettingsPage page = new OptionsSettingsPage();
            Form form = Host(page);
            Field<CheckBox>(page, "checkBoxAutostart").Checked = true;
            Field<CheckBox>(page, "checkBoxAutoAnswer").Checked = true;
            Field<CheckBox>(page, "checkBoxShowWebcamLabels").Checked = true;
            // The first Apply reports that the public search address was updated.
            Assert.Equal(new[] { Program.Lang("str_mess_publicSearchURLIsUpdated") }, Click(page, "buttonApply_Click"));
            Assert.Equal("True", Program.optionTableManager.GetOptions("ShowWebcamLabels"));
            Assert.Equal("http://127.0.0.1/search", Global.PublicRoomSearchTarget);
            // Autostart adds a "Minolor" value under the current user's Run key.
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("Minolor"));
            Assert.True(form.IsDisposed);

            page = new OptionsSettingsPage();
            form = Host(page);
            Assert.True(Field<CheckBox>(page, "checkBoxAutoAnswer").Checked);
            Field<CheckBox>(page, "checkBoxAutostart").Checked = false;
            // This second Apply must show no message, and unchecking autostart removes the Run
            // value.
            Assert.Empty(Click(page, "buttonApply_Click"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("Minolor"));
        }

        [Fact]
        public void RecordPageSavesFolderIsoAndMicrophoneButNotAMissingPublicFolder()
        {
            string folder = Start();
            Program.ConfigFile = Path.Combine(folder, "Config.cfg");
            Program.recorder = new A.GUIRecorder();
            // Loads Config.cfg into the recorder so the page starts from the file's values.
            Program.ReadConfigFile();
            RecordPage page = new RecordPage();
            Form form = Host(page);
            Field<TextBox>(page, "textBoxFolder").Text = folder;
            Field<NumericUpDown>(page, "numericUpDownISO").Value = 3;
            Field<CheckBox>(page, "checkBoxRecordMicrophone").Checked = false;
            // PerformClick is used without the dialog-closing helper, so Apply must open no dialog
            // here.
            Field<Button>(page, "buttonApply").PerformClick();
            Assert.Equal(folder, OptionManager.GetInstance().GetOption(Options.RecordFolder));
            Assert.True(form.IsDisposed);
            Program.recorder = new A.GUIRecorder();
            Program.ReadConfigFile();
            // A fresh recorder reads the saved file back, and the ISO value 3 comes back as FPS 3.
            Assert.Equal(3, Program.recorder.FPS);
            Assert.False(Program.recorder.recordMicrophone);

            page = new RecordPage();
            form = Host(page);
            Assert.Equal(folder, Field<TextBox>(page, "textBoxFolder").Text);
            Field<TextBox>(page, "textBoxFolder").Text = Path.Combine(folder, "missing");
            Field<CheckBox>(page, "checkBoxRecordPublicDefaultPath").Checked = true;
            // Saving with a folder that does not exist leaves RecordFolder unchanged, but the
            // public-default flag is still stored as "True". The form stays open.
            Click(page, "SavePage");
            Assert.Equal(folder, OptionManager.GetInstance().GetOption(Options.RecordFolder));
            Assert.Equal("True", OptionManager.GetInstance().GetOption(Options.PublicRecordFolder));
            Assert.False(form.IsDisposed);
            form.Close();
        }

        [Fact]
        public void VersionPageShowsTheProgramVersion()
        {
            Start();
            using (VersionPage page = new VersionPage())
            {
                Assert.Contains(LocalizationUtils.GetVersionNumber(), Field<Label>(page, "_VersionLabel").Text);
            }
        }

        [Fact]
        public void UpdateFileGivesAFourPartVersionOnly()
        {
            string folder = Start();
            string file = Path.Combine(folder, "update.txt");
            // The method is private and static, so it is found by reflection with these flags.
            MethodInfo read = typeof(AutoUpdater).GetMethod("GetLastUpdatePackage", BindingFlags.NonPublic | BindingFlags.Static);
            File.WriteAllText(file, "9.0.0.0\nhttp://127.0.0.1:8000/Minolor.Update.msi\n");
            // The first argument is passed in as the file URI and replaced with the download
            // address. The second starts null and receives the version. Invoke writes both back
            // into the array.
            object[] arguments = { new Uri(file).AbsoluteUri, null };
            read.Invoke(null, arguments);
            // The first line of the file gives the version, and the second gives the download
            // address.
            Assert.Equal("9.0.0.0", arguments[1]);
            Assert.Equal("http://127.0.0.1:8000/Minolor.Update.msi", arguments[0]);

            File.WriteAllText(file, "9.0\nhttp://127.0.0.1:8000/Minolor.Update.msi\n");
            arguments = new object[] { new Uri(file).AbsoluteUri, null };
            read.Invoke(null, arguments);
            // A two-part version such as "9.0" is not accepted, so the version is left null.
            Assert.Null(arguments[1]);
        }
    }
}
