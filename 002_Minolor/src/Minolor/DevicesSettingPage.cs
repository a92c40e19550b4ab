/*
 * Settings page built in code, with two drop-down lists and a test button. Construction registers
 * the page on the engine wrapper, fills both lists from the engine configuration and selects its
 * current devices. Picking an entry reads the configuration again, writes the selected indices
 * into it and sets it back. A filling flag keeps the two directions apart, so populating the lists
 * does not write back to the engine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VidyoClient.Net.Structures;
using VidyoClientAPI.VidyoObserver;

namespace Minolor
{
    /// <summary>
    /// Settings page of the audio devices: the engine's microphones and speakers, with the
    /// current ones selected; choosing one makes it the engine's current device. The device
    /// test tries the selected ones.
    /// </summary>
    public class DevicesSettingPage : UserControl
    {
        private ComboBox microphoneComboBox;
        private ComboBox speakerComboBox;
        /// <summary>
        /// True while FillDeviceList repopulates the lists. Setting SelectedIndex there raises
        /// SelectedIndexChanged, which must not push a half-filled selection back to the engine.
        /// </summary>
        private bool filling;

        public DevicesSettingPage()
        {
            Label microphoneLabel = new Label();
            Label speakerLabel = new Label();
            Button testButton = new Button();
            this.microphoneComboBox = new ComboBox();
            this.speakerComboBox = new ComboBox();
            this.SuspendLayout();

            microphoneLabel.Location = new Point(20, 20);
            microphoneLabel.Size = new Size(360, 20);
            microphoneLabel.Text = Program.Lang("Microphone");
            this.microphoneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.microphoneComboBox.Location = new Point(20, 42);
            this.microphoneComboBox.Size = new Size(360, 24);
            this.microphoneComboBox.SelectedIndexChanged += new EventHandler(this.DeviceComboBox_SelectedIndexChanged);

            speakerLabel.Location = new Point(20, 80);
            speakerLabel.Size = new Size(360, 20);
            speakerLabel.Text = Program.Lang("Speaker");
            this.speakerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.speakerComboBox.Location = new Point(20, 102);
            this.speakerComboBox.Size = new Size(360, 24);
            this.speakerComboBox.SelectedIndexChanged += new EventHandler(this.DeviceComboBox_SelectedIndexChanged);

            this.Controls.Add(microphoneLabel);
            this.Controls.Add(this.microphoneComboBox);
            this.Controls.Add(speakerLabel);
            testButton.AutoSize = true;
            testButton.Location = new Point(20, 140);
            testButton.Name = "testButton";
            testButton.Text = Program.Lang("DEVICE_TEST");
            testButton.Click += new EventHandler(this.TestButton_Click);

            this.Controls.Add(this.speakerComboBox);
            this.Controls.Add(testButton);
            this.Name = "DevicesSettingPage";
            this.Size = new Size(400, 180);
            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
            this.ResumeLayout(false);

            // The page is registered on the engine wrapper before its lists are first filled.
            Program.vidyoClientAPI.devicesSettingPage = this;
            this.FillDeviceList();
        }

        /// <summary>
        /// Reads the devices from the engine again and selects its current ones.
        /// </summary>
        public void FillDeviceList()
        {
            // Errors are handed to Program's handlers rather than thrown, leaving the lists as far
            // as they got. The finally block turns the flag off even then; otherwise every later
            // user choice would be ignored.
            try
            {
                this.filling = true;
                VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                Fill(this.microphoneComboBox, VidyoClientObserver.GetMicrophones(ref configuration), configuration.currentMicrophone);
                Fill(this.speakerComboBox, configuration.GetSpeakers(), configuration.currentSpeaker);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
            finally
            {
                this.filling = false;
            }
        }

        private static void Fill(ComboBox comboBox, string[] devices, uint current)
        {
            // A list position equals the engine's device index, because items keep the engine's
            // order. Clearing drops the old selection, so an out-of-range current index leaves
            // nothing selected: with 3 devices and current 5, the list shows no choice.
            comboBox.Items.Clear();
            comboBox.Items.AddRange(devices);
            if (current < devices.Length)
            {
                comboBox.SelectedIndex = (int)current;
            }
        }

        private void DeviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.filling)
            {
                return;
            }
            try
            {
                // Both lists share this handler, and both selections are written each time onto a
                // freshly read configuration, so its other fields go back as they were read. A
                // list with no selection (-1) keeps the engine's current value.
                VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                if (this.microphoneComboBox.SelectedIndex >= 0)
                {
                    configuration.currentMicrophone = (uint)this.microphoneComboBox.SelectedIndex;
                }
                if (this.speakerComboBox.SelectedIndex >= 0)
                {
                    configuration.currentSpeaker = (uint)this.speakerComboBox.SelectedIndex;
                }
                Program.vidyoClientAPI.SetConfiguration(configuration);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void TestButton_Click(object sender, EventArgs e)
        {
            // Modal test window owned by the page's form; the using block disposes it once it
            // closes.
            using (DeviceTestForm form = new DeviceTestForm())
            {
                form.ShowDialog(this.FindForm());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The registration is cleared only if it still points at this page, so disposing an
            // older page does not unhook a newer one.
            if (disposing && Program.vidyoClientAPI.devicesSettingPage == this)
            {
                Program.vidyoClientAPI.devicesSettingPage = null;
            }
            base.Dispose(disposing);
        }
    }
}
