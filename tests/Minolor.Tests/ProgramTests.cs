/*
 * Checks Program's language loading and config file against files in fresh temp folders.
 * LanguageFolder writes an English file whose OK text is padded with newlines and spaces, then
 * points CurrentDirectory at it.
 */
using System.IO;
using Xunit;

namespace Minolor.Tests
{
    [Collection("Program state")]
    public class ProgramTests
    {
        private static string LanguageFolder()
        {
            string folder = InfrastructureTests.NewFolder();
            File.WriteAllText(Path.Combine(folder, "English.lng"),
                "<Language><Info><name>English</name><culture>en-US</culture><version>1</version><rtl>false</rtl><calendar>Gregorian</calendar></Info>" +
                "<Text><id>OK</id><text>\nOK\n  </text></Text><Text><id>Cancel</id><text>Cancel</text></Text></Language>");
            Program.CurrentDirectory = folder + Path.DirectorySeparatorChar;
            return folder;
        }

        [Fact]
        public void ReadLanguageFallsBackToEnglishAndLangTrimsOrMissesTexts()
        {
            LanguageFolder();
            // No Farsi file exists, so ReadLanguage returns false and falls back to English,
            // left-to-right.
            Program.language = "Farsi";
            Assert.False(Program.ReadLanguage());
            Assert.Equal("English", Program.language);
            Assert.False(Program.rtl);
            // The padded text comes back trimmed.
            Assert.Equal("OK", Program.Lang("OK"));
            // Unknown ids give an empty string, and so does an id holding an apostrophe.
            Assert.Equal("", Program.Lang("No_Such_Text"));
            Assert.Equal("", Program.Lang("it's"));
        }

        [Fact]
        public void ConfigFileRoundTripsAndIsNotWrittenForAnOffScreenWindow()
        {
            Program.ConfigFile = Path.Combine(InfrastructureTests.NewFolder(), "Config.cfg");
            // The recorder must exist because its FPS is written to and read from the config.
            Program.recorder = new A.GUIRecorder();
            Program.left = 1;
            Program.top = 2;
            Program.language = "Arabic";
            Program.bugReport = true;
            Program.notifyEntrance = true;
            Program.phoneNumber = "0912";
            Program.recorder.FPS = 7;
            Program.WriteConfigFile();

            // These values change after writing, so the read has to restore every one of them.
            Program.bugReport = false;
            Program.phoneNumber = null;
            Program.recorder.FPS = 1;
            Program.ReadConfigFile();
            Assert.Equal(1, Program.left);
            Assert.Equal(2, Program.top);
            Assert.Equal("Arabic", Program.language);
            Assert.True(Program.bugReport);
            Assert.Equal("0912", Program.phoneNumber);
            Assert.Equal(7, Program.recorder.FPS);

            File.Delete(Program.ConfigFile);
            // A negative left position marks the window as off screen; the config is then not
            // written, so the file just deleted stays absent.
            Program.left = -1;
            Program.WriteConfigFile();
            Assert.False(File.Exists(Program.ConfigFile));
        }
    }
}
