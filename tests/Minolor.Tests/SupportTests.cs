/*
 * Exercises the client's support features through its real forms and static helpers: the bug
 * report's phone check, the log viewer and log copy, zip export, and date text in three calendars.
 * Each test first loads the English texts through the static Program state. That shared state is
 * why the class joins a named xUnit collection, which keeps these tests from running in parallel
 * with the others in it. Form tests drive their clicks from the Shown event and pump Windows
 * messages while polling, so dialogs, timers and log writes can finish without a person.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Minolor.Infrastructure.Log;
using Minolor_Corporate_Meeting;
using Xunit;

namespace Minolor.Tests
{
    [Collection("Program state")]
    public class SupportTests
    {
        /// <summary>
        /// Points the program at the test output folder, with a trailing separator because the path
        /// is built by concatenation, then reads English; the test requires ReadLanguage to return
        /// false.
        /// </summary>
        private static void LoadEnglish()
        {
            Program.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar;
            Program.language = "English";
            Assert.False(Program.ReadLanguage());
        }

        /// <summary>
        /// Polls at most 200 times with 50 ms sleeps, about ten seconds in all, pumping messages
        /// each round so form events and timers run; the final assert turns a timeout into a test
        /// failure.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        [Fact]
        public void BugReportAsksForAValidPhoneBeforeSendingAndKeepsTheSavedOne()
        {
            LoadEnglish();
            // These are static fields, so bugReport is reset at the end to keep later tests on the
            // default.
            Program.bugReport = true;
            Program.phoneNumber = "0912";
            int boxes = 0;
            using (BugReportForm form = new BugReportForm("It froze"))
            {
                Control phone = form.Controls.Find("txtPhone", true)[0];
                Button send = (Button)form.Controls.Find("btnBugReport", true)[0];
                // Closes each message box that a click opens, so the test never waits for a person.
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                // A Windows Forms timer ticks on the UI thread, and it keeps firing while the
                // modal loops of ShowDialog and of each message box pump messages.
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && !before.Contains(f)).ToArray())
                    {
                        boxes++;
                        box.Close();
                    }
                };
                // The clicks run inside Shown because ShowDialog blocks. An empty phone and one
                // with letters should each raise exactly one message box, which gives the count of
                // two and leaves the saved number unchanged.
                form.Shown += (s, e) =>
                {
                    phone.Text = "";
                    send.PerformClick();
                    phone.Text = "12ab";
                    send.PerformClick();
                    form.Close();
                };
                closer.Start();
                form.ShowDialog();
                closer.Stop();
                Assert.True(send.Enabled);
            }
            Program.bugReport = false;
            Assert.Equal(2, boxes);
            Assert.Equal("0912", Program.phoneNumber);
        }

        [Fact]
        public void LogViewerShowsWhatIsLoggedAndTheLogIsSavedToACopy()
        {
            LoadEnglish();
            string folder = InfrastructureTests.NewFolder();
            LogManager.TestLastSuccessfullTermination(folder);
            LogManager.CreateNew();
            // CreateNew must leave exactly one SHLog_ file in the new folder; later steps read it
            // by index 0.
            WaitFor(() => Directory.GetFiles(folder, "SHLog_*.xml").Length == 1);
            using (LogForm form = new LogForm())
            {
                form.Show();
                LogManager.Log(LogSender.BugReport, "viewer line", LogType.Info, LoggedFor.Support);
                DataGridView grid = (DataGridView)form.Controls.Find("_dgv_events", true)[0];
                // The grid fills asynchronously after the log call, so the test waits for a row
                // and checks the last one.
                WaitFor(() => grid.Rows.Count > 0);
                Assert.Equal("viewer line", grid.Rows[grid.Rows.Count - 1].Cells["Message"].Value);
                Assert.Equal(LoggedFor.Support, grid.Rows[grid.Rows.Count - 1].Cells["App"].Value);
            }
            // Clears the static log event once the viewer is disposed, so later logging in this
            // test does not reach it.
            LogManager.logEvent = null;
            string copy = Path.Combine(folder, "copy.txt");
            WaitFor(() =>
            {
                // The copy is retried inside the poll because the logged line may not yet be in
                // the file.
                LogManager.SaveLogFile(copy);
                return File.ReadAllText(copy).Contains("<Message>viewer line</Message>");
            });
            // A copy that fails leaves the log free for the writer.
            Assert.ThrowsAny<IOException>(() => LogManager.SaveLogFile(Path.Combine(folder, "missing", "copy.txt")));
            LogManager.Log(LogSender.BugReport, "after a failed copy", LogType.Info, LoggedFor.Support);
            WaitFor(() => File.ReadAllText(Directory.GetFiles(folder, "SHLog_*.xml")[0]).Contains("after a failed copy"));
            LogManager.SuccessfullTermination();
            // After SuccessfullTermination, the log file is expected to end with a null character.
            WaitFor(() => File.ReadAllText(Directory.GetFiles(folder, "SHLog_*.xml")[0]).EndsWith("\0"));
        }

        [Fact]
        public void ZipAndExportPutTheExistingFilesAtTheArchiveRoot()
        {
            LoadEnglish();
            string folder = InfrastructureTests.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Vidyo"));
            string log = Path.Combine(folder, "Vidyo", "engine.log");
            File.WriteAllText(log, "engine");
            // One path exists and one does not. Both archives must hold only engine.log, at the
            // root and without its Vidyo folder.
            string[] files = { log, Path.Combine(folder, "missing.log") };
            ZipCompress.Compress(Path.Combine(folder, "BugReport.zip"), files, false);
            Exporting.Export(Path.Combine(folder, "export.zip"), files, false);
            foreach (string zip in new[] { "BugReport.zip", "export.zip" })
                using (Ionic.Zip.ZipFile read = Ionic.Zip.ZipFile.Read(Path.Combine(folder, zip)))
                    Assert.Equal(new[] { "engine.log" }, read.EntryFileNames.ToArray());
        }

        [Fact]
        public void DatesAreWrittenAsWeekdayDayAndMonthInEachCalendar()
        {
            LoadEnglish();
            DateTime day = new DateTime(2026, 12, 14);
            // Each converter writes the weekday, the day of the month and then a month name. Only
            // the day is checked for the two other calendars.
            Assert.Equal("Monday 23 Azar", PersianDateClass.MiladiTarikhToShamsi(day));
            // The three calendars share the month ids 1-12, which name the Persian months.
            Assert.StartsWith("Monday 5 ", PersianDateClass.ToQamariDate(day));
            Assert.StartsWith("Monday 14 ", PersianDateClass.ToFinanceDate(day));
        }
    }
}
