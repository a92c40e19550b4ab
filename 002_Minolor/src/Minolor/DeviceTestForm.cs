/*
 * Runs a device check dialog: it records a short clip from the microphone chosen in the Vidyo
 * client configuration and plays it back on the configured speaker, plays a bundled test sound,
 * and starts or stops a camera preview. Captured NAudio data goes into a shared
 * BufferedWaveProvider while a volume bar shows each block's peak. A 1.5-second timer, a second
 * click or a full buffer ends recording and plays that buffer. StopRecording is the shared
 * teardown: it disposes the capture and playback objects and resets button texts, the timer and
 * the bar. Most actions call it before starting something new.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NAudio;
using NAudio.Wave;
using Minolor.Business;
using VidyoClientAPI.VidyoObserver;
using Minolor.Controls;
using Minolor.Infrastructure.Log;
using VidyoClient.Net.Structures;

namespace Minolor
{
    /// <summary>
    /// Most handlers set ExceptionFlag on ThreadAbortException and hand other exceptions to
    /// Program.HandleException instead of letting them propagate.
    /// </summary>
    public class DeviceTestForm :
        CustomForm
    {
        public DeviceTestForm()
        {
            try
            {
                InitializeComponent();

                // Must exist before the StopPlaying call below, because StopRecording waits on it.
                _SoundBufferMutex = new Mutex();

                #region Multilingual UI

                Label_Microphone.Text = Program.Lang("Device_Microphone") + ":";
                Label_SpeakerOutput.Text = Program.Lang("Device_SpeakerOutput") + ":";
                Button_MicrophonePlay.Text = Program.Lang("Device_MicrophonePlay");
                Button_SpeakerOutputPlay.Text = Program.Lang("Device_SpeakerOutputPlay");
                Label_VoiceChange.Text = Program.Lang("Device_VoiceChange") + ":";
                Button_VoicePlay.Text = Program.Lang("Device_VoicePlay");
                RadioButton_Volume.Text = Program.Lang("Device_Volume");
                RadioButton_Camera.Text = Program.Lang("Device_Camera");
                Text = Program.Lang("Device_Title");

                #endregion

                // Recording ends and playback starts this long after capture begins, because the
                // tick calls PlayMicrophone.
                _RecordingTimer.Interval = 1500;
                // Runs the teardown with nothing open yet. Its only effect is the initial state:
                // localized button texts, timer off and volume bar at 0.
                StopPlaying();
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #region Nested Type: VolumeBarUpdater

        /// <summary>
        /// Carries one volume reading to the UI thread; DataAvailable builds one per captured block
        /// and passes its Update to Invoke.
        /// </summary>
        private sealed class VolumeBarUpdater
        {
            public int Volume;
            public DeviceTestForm Form;

            public void Update()
            {
                Form.ProgressBar_VolumeBar.Value = Volume;
                // Readings above 8 are shown lowered by 9, and smaller ones as they are. For
                // example, Volume 50 shows 41, Volume 9 shows 0 and Volume 5 stays 5.
                if (Form.ProgressBar_VolumeBar.Value > 8)
                    Form.ProgressBar_VolumeBar.Value -= 9;
            }
        }

        #endregion

        #region Variables & Constants

        /// <summary>
        /// True while the camera preview runs. Button_CameraPlay_Click toggles it, and OnClosing
        /// uses it to stop the camera.
        /// </summary>
        private bool _IsVoiceRecording;

        #region Audio device variables

        /// <summary>
        /// Non-null while the microphone is capturing; Button_MicrophonePlay_Click uses this to
        /// choose between starting a recording and ending it early.
        /// </summary>
        private WaveIn _WaveIn;
        private WaveFileReader _WaveFileReader;
        private LoopStream _WaveOut_IWaveProvider;
        /// <summary>
        /// Non-null while either the test sound or the recorded clip plays;
        /// Button_SpeakerOutputPlay_Click treats it as its play/stop switch.
        /// </summary>
        private WaveOut _WaveOut;
        /// <summary>
        /// Holds the recorded clip. StopRecording leaves it in place so PlayMicrophone can still
        /// read it after capture is torn down; only OnClosing clears it.
        /// </summary>
        private BufferedWaveProvider _SoundBuffer;

        #endregion

        /// <summary>
        /// At 44100 Hz, 16-bit mono, capture produces 88200 bytes a second, so 1764000 bytes hold
        /// 20 seconds. Also used as the buffer's BufferLength.
        /// </summary>
        private const int MAX_BUFFER_SIZE = 1764000; // 1 min 44.1KHZ 16bit mono

        /// <summary>
        /// Serializes the teardown in StopRecording, which is reached from button, timer, close and
        /// NAudio event handlers.
        /// </summary>
        private readonly Mutex
            _SoundBufferMutex;

        #endregion

        #region Initialize

        #region Audio

        #region Capture Microphone

        #region WaveInEvent

        /// <summary>
        /// Called by NAudio with each block of captured bytes. A block that would take the buffer
        /// to MAX_BUFFER_SIZE or beyond is dropped, and playback starts instead. Otherwise the
        /// block is appended and its peak level is sent to the volume bar.
        /// </summary>
        private void _WaveInEvent_DataAvailable(object sender, WaveInEventArgs e)
        {
            try
            {
// ReSharper disable once JoinDeclarationAndInitializer
                float min;
// ReSharper disable once JoinDeclarationAndInitializer
                float max;

                if (_SoundBuffer.BufferedBytes + e.BytesRecorded >= MAX_BUFFER_SIZE)
                {
                    // Unsubscribing before PlayMicrophone keeps further blocks out of this handler
                    // while StopRecording disposes the device.
                    _WaveIn.DataAvailable -= _WaveInEvent_DataAvailable;
                    PlayMicrophone();
                }
                else
                {
                    _SoundBuffer.AddSamples(e.Buffer, 0, e.BytesRecorded);

                    // Starting from extreme values lets the first sample become both max and min.
                    max = Int32.MinValue;
                    min = Int32.MaxValue;
                    // Steps 2 bytes at a time because each sample is 16-bit.
                    for (int index = 0; index < e.BytesRecorded; index += 2)
                    {
                        // Decodes a little-endian signed 16-bit sample and scales it to -1..1; for
                        // example, bytes 0x00, 0x40 give 16384 / 32768 = 0.5.
                        float sample = (short)((e.Buffer[index + 1] << 8) |
                                              e.Buffer[index + 0]) / 32768f;

                        if (sample > max)
                            max = sample;

                        if (sample < min)
                            min = sample;
                    }

                    VolumeBarUpdater volumeBarUpdater = new VolumeBarUpdater();
                    volumeBarUpdater.Form = this;
                    // Peak magnitude as a percentage: min -0.5 and max 0.25 give 50.
                    volumeBarUpdater.Volume = (int)(Math.Max(max, Math.Abs(min)) * 100);

                    MethodInvoker updateVolumeBar = volumeBarUpdater.Update;
                    // Invoke runs Update on the thread that owns the form's controls and waits for
                    // it, since WinForms controls may only be touched from that thread.
                    Invoke(updateVolumeBar);
                }
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #endregion

        #endregion

        #region Play Microphone

        #region Colsing

        /// <summary>
        /// After the form has closed, releases any remaining audio objects and the camera control.
        /// </summary>
        private void DeviceTestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopRecording();
            CameraCapture_Camera.Dispose();
        }

        #endregion
        #region Recording

        /// <summary>
        /// Stops and disposes capture, playback, the test-file reader and its LoopStream in that
        /// order, nulling each so later null checks see the idle state. It then restores the three
        /// button texts, disables the timer and zeroes the bar. The mutex is released in finally.
        /// </summary>
        private void StopRecording()
        {
            try
            {
                bool gotLock = _SoundBufferMutex.WaitOne();
                if (_WaveIn != null)
                {
                    _WaveIn.Dispose();
                    _WaveIn = null;
                }

                if (_WaveOut != null)
                {
                    _WaveOut.Stop();
                    _WaveOut.Dispose();
                    _WaveOut = null;
                }

                if (_WaveFileReader != null)
                {
                    _WaveFileReader.Close();
                    _WaveFileReader.Dispose();
                    _WaveFileReader = null;
                }

                if (_WaveOut_IWaveProvider != null)
                {
                    _WaveOut_IWaveProvider.Close();
                    _WaveOut_IWaveProvider.Dispose();
                    _WaveOut_IWaveProvider = null;
                }

                Button_MicrophonePlay.Text = Program.Lang("Device_MicrophonePlay");
                Button_SpeakerOutputPlay.Text = Program.Lang("Device_SpeakerOutputPlay");
                Button_VoicePlay.Text = Program.Lang("Device_VoicePlay");

                // Disabling the timer keeps a pending tick from starting playback after a manual
                // stop.
                _RecordingTimer.Enabled = false;
                ProgressBar_VolumeBar.Value = 0;
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
            finally
            {
                _SoundBufferMutex.ReleaseMutex();
            }
        }

        #endregion

        /// <summary>
        /// On the first click, reads the configured microphone, tears down anything active, opens
        /// capture on the matching device and starts the timer. A click while capturing ends
        /// recording early and plays what was recorded.
        /// </summary>
        private void Button_MicrophonePlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (_WaveIn == null)
                {
                    // The configuration's currentMicrophone index picks a name from the Vidyo
                    // microphone list, which GetMicrophoneDeviceNumber maps to a WaveIn device
                    // number.
                    VidyoClientRequestConfiguration applicationSettings = Program.vidyoClientAPI.GetConfiguration();
                    // stop and free up resources if we are already recording or playing
                    StopRecording();

                    // Get selected microphone.
                    string microphone = VidyoClientObserver.GetMicrophones(ref applicationSettings)[(int)applicationSettings.currentMicrophone];

                    // Get index of selected microphone.
                    int index = GetMicrophoneDeviceNumber(microphone);

                    // WaveIn capturing a microphone.
                    _WaveIn = new WaveIn();
                    // Device 0 when no input device has the configured name.
                    _WaveIn.DeviceNumber = index;
                    _WaveIn.DataAvailable += _WaveInEvent_DataAvailable;
                    // 44100 Hz mono at NAudio's default 16 bits; DataAvailable's 2-byte decoding
                    // and MAX_BUFFER_SIZE both rely on this format.
                    _WaveIn.WaveFormat = new WaveFormat(44100, 1);

                    // Create a sound buffer and store recorded data in it.
                    _SoundBuffer = new BufferedWaveProvider(_WaveIn.WaveFormat);
                    // Caps the buffer at MAX_BUFFER_SIZE; DataAvailable stops appending before
                    // that limit.
                    _SoundBuffer.BufferLength = MAX_BUFFER_SIZE;

                    try
                    {
                        _WaveIn.StartRecording();
                        Button_MicrophonePlay.Text = Program.Lang("Device_Record");

                        // The timer's tick will stop capture and play the clip.
                        _RecordingTimer.Enabled = true;
                    }
                    catch (MmException)
                    {
                        // check a micorphone is exist or alert a error messages.
                        DialogResult result = SimpleMessageForm.Show(Program.Lang("Device_ErrorMicrophone"));
                        // After the error dialog, releases the WaveIn that failed to start and
                        // resets the UI.
                        StopRecording();
                    }
                }
                else
                {
                    // when recording is started.
                    PlayMicrophone();
                }
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Tears down capture and any playback, then plays the buffered clip on the configured
        /// speaker. StopRecording must come first: it nulls _WaveOut, so running it after creating
        /// the player would dispose that new player.
        /// </summary>
        private void PlayMicrophone()
        {
            try
            {
                // play a recorded data.
                StopRecording();

                VidyoClientRequestConfiguration applicationSettings = Program.vidyoClientAPI.GetConfiguration();

                // Get selected speaker
                string speakerOutput = VidyoClientObserver.GetSpeakers(ref applicationSettings)[(int)applicationSettings.currentSpeaker];

                // Get index of selected speaker
                int index = GetSpeakerDeviceNumber(speakerOutput);

                _WaveOut = new WaveOut();
                _WaveOut.DeviceNumber = index;
                // _SoundBuffer survives StopRecording, so the recorded bytes are still there to
                // read.
                _WaveOut.Init(_SoundBuffer);
                _WaveOut.Play();
                // PlaybackStopped routes to StopPlaying, which tears down the player and resets
                // the UI.
                _WaveOut.PlaybackStopped += _WaveOut_PlaybackStopped;
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        private void _WaveOut_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            StopPlaying();
        }

        /// <summary>
        /// Wraps StopRecording in the form's exception handling; used at construction and when
        /// microphone playback stops.
        /// </summary>
        private void StopPlaying()
        {
            try
            {
                StopRecording();
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #endregion

        #endregion

        #region Plyaer

        /// <summary>
        /// Fires 1500 ms after recording starts. PlayMicrophone's StopRecording disables the timer,
        /// so it ticks once per recording.
        /// </summary>
        private void _RecordingTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                PlayMicrophone();
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #endregion

        #region Test Voice

        /// <summary>
        /// Works as a toggle. With no player, it plays test.wav from Program.DataDirectory through
        /// a LoopStream on the configured speaker; with a player, it stops everything through
        /// StopRecording. No PlaybackStopped handler is attached on this path.
        /// </summary>
        private void Button_SpeakerOutputPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if(_WaveOut == null)
                {
                    // Play voice
                    _WaveFileReader = new WaveFileReader(Program.DataDirectory + @"test.wav");

                    _WaveOut_IWaveProvider = new LoopStream(_WaveFileReader);

                    VidyoClientRequestConfiguration applicationSettings = Program.vidyoClientAPI.GetConfiguration();

                    // Get selected speaker.
                    string speakerOutput = VidyoClientObserver.GetSpeakers(ref applicationSettings)[(int)applicationSettings.currentSpeaker];

                    // Get index of selected speaker.
                    int index = GetSpeakerDeviceNumber(speakerOutput);

                    _WaveOut = new WaveOut();
                    _WaveOut.DeviceNumber = index;
                    _WaveOut.Init(_WaveOut_IWaveProvider);
                    _WaveOut.Play();

                    Button_SpeakerOutputPlay.Text = Program.Lang("Device_Play");
                }
                else
                {
                    StopRecording();
                }
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Set when a thread abort ended one of the handlers.
        /// </summary>
        private bool ExceptionFlag;

        /// <summary>
        /// The number of the input device with the microphone's name; device 0 when none has it.
        /// </summary>
        public int GetMicrophoneDeviceNumber(string microphone)
        {
            for (int index = 0; index < WaveIn.DeviceCount; index++)
            {
                // Exact, case-sensitive match against the device's product name; the first match
                // wins.
                if (microphone.Equals(WaveIn.GetCapabilities(index).ProductName))
                {
                    return index;
                }
            }
            return 0;
        }

        /// <summary>
        /// Does the same lookup over output devices: it returns the first WaveOut device whose
        /// product name equals speaker exactly. Otherwise it logs an error and returns device 0.
        /// </summary>
        public int GetSpeakerDeviceNumber(string speaker)
        {
            for (int index = 0; index < WaveOut.DeviceCount; index++)
            {
                WaveOutCapabilities device = WaveOut.GetCapabilities(index);
                if (speaker.Equals(device.ProductName))
                {
                    // find a index of device.
                    LogManager.Log(LogSender.Client, "speacker device number is " + speaker, LogType.Info, LoggedFor.Developer);
                    return index;
                }
            }

            // return a default device.
            LogManager.Log(LogSender.Client, "find a speaker deivce number is error : " + speaker, LogType.Error, LoggedFor.Developer);
            return 0;
        }

        #endregion

        #region Camera Radio Button Click

        /// <summary>
        /// Stops any audio test and shows the camera page; the camera itself starts only from its
        /// own button.
        /// </summary>
        private void RadioButton_Camera_Click(object sender, EventArgs e)
        {
            try
            {
                if (RadioButton_Camera.Checked)
                {
                    StopRecording();
                    _Device_Tap.SelectTab(Page_Camera);
                }
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #endregion

        #region Volume Radio Button Click

        /// <summary>
        /// Stops any audio test and shows the sound page; a running camera preview is not stopped
        /// here.
        /// </summary>
        private void RadioButton_Volume_Click(object sender, EventArgs e)
        {
            try
            {
                if (RadioButton_Volume.Checked)
                {
                    StopRecording();
                    _Device_Tap.SelectTab(Page_Sound);
                }
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #endregion
        #endregion

        #region Camera

        #region Camera

        #region Video

        /// <summary>
        /// Toggles the camera preview from Button_VoicePlay. If Start returns false, the method
        /// returns before the flag flips, so the next click tries to start again.
        /// </summary>
        private void Button_CameraPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_IsVoiceRecording)
                {
                    if (!CameraCapture_Camera.Start())
                        return;

                    Button_VoicePlay.Text = Program.Lang("Device_CameraStop");
                }
                else
                {
                    StopCameraCapture();
                }

                _IsVoiceRecording = !_IsVoiceRecording;
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Stops the camera, then runs StopRecording, which also restores Button_VoicePlay's text.
        /// </summary>
        private void StopCameraCapture()
        {
            try
            {
                CameraCapture_Camera.Stop();
                StopRecording();
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #endregion
        #endregion

        #region Closing

        /// <summary>
        /// Runs before the form closes: clears the recorded clip and stops the camera if it is
        /// running, then calls the base class. The audio devices are released later in FormClosed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                if (_SoundBuffer != null)
                {
                    _SoundBuffer.ClearBuffer();
                    _SoundBuffer = null;
                }

                if (_IsVoiceRecording)
                {
                    StopCameraCapture();
                    _IsVoiceRecording = false;
                }

                base.OnClosing(e);
            }
            catch (ThreadAbortException)
            {
                ExceptionFlag = true;
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns _RecordingTimer. The camera control is
        /// disposed in FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage Page_Sound;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label Label_Microphone;
        private System.Windows.Forms.Label Label_SpeakerOutput;
        private GreenButton Button_SpeakerOutputPlay;
        private GreenButton Button_MicrophonePlay;
        private System.Windows.Forms.ProgressBar ProgressBar_VolumeBar;
        private System.Windows.Forms.TabPage Page_Camera;
        private System.Windows.Forms.Label Label_VoiceChange;
        private GreenButton Button_VoicePlay;
        private System.Windows.Forms.RadioButton RadioButton_Camera;
        private System.Windows.Forms.RadioButton RadioButton_Volume;
        private System.Windows.Forms.Timer _RecordingTimer;
        /// <summary>
        /// Created as a CrispTabControl. Holds the sound and camera pages that the radio buttons
        /// switch between.
        /// </summary>
        internal TabControl _Device_Tap;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Panel panel1;
        private Panel panel3;
        private Panel panel4;
        private CameraCapture CameraCapture_Camera;

        /// <summary>
        /// Builds the controls and wires the timer's Tick, the three buttons' Click, the radio
        /// buttons' Click and FormClosed; Button_VoicePlay's Click goes to Button_CameraPlay_Click.
        /// RadioButton_Volume starts checked, matching the sound page at tab index 0. Texts set
        /// here are defaults; the constructor replaces them from Program.Lang, except the two tab
        /// page titles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._RecordingTimer = new System.Windows.Forms.Timer(this.components);
            this._Device_Tap = new Minolor.Controls.CrispTabControl();
            this.Page_Sound = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Label_Microphone = new System.Windows.Forms.Label();
            this.Label_SpeakerOutput = new System.Windows.Forms.Label();
            this.Button_SpeakerOutputPlay = new GreenButton();
            this.Button_MicrophonePlay = new GreenButton();
            this.ProgressBar_VolumeBar = new System.Windows.Forms.ProgressBar();
            this.Page_Camera = new System.Windows.Forms.TabPage();
            this.CameraCapture_Camera = new Minolor.Controls.CameraCapture();
            this.Label_VoiceChange = new System.Windows.Forms.Label();
            this.Button_VoicePlay = new GreenButton();
            this.RadioButton_Camera = new System.Windows.Forms.RadioButton();
            this.RadioButton_Volume = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this._Device_Tap.SuspendLayout();
            this.Page_Sound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.Page_Camera.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _RecordingTimer
            // 
            this._RecordingTimer.Tick += new System.EventHandler(this._RecordingTimer_Tick);
            // 
            // _Device_Tap
            // 
            this.tableLayoutPanel1.SetColumnSpan(this._Device_Tap, 4);
            this._Device_Tap.Controls.Add(this.Page_Sound);
            this._Device_Tap.Controls.Add(this.Page_Camera);
            this._Device_Tap.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Device_Tap.Location = new System.Drawing.Point(13, 70);
            this._Device_Tap.Margin = new System.Windows.Forms.Padding(3);
            this._Device_Tap.Name = "_Device_Tap";
            this._Device_Tap.SelectedIndex = 0;
            this._Device_Tap.Size = new System.Drawing.Size(500, 149);
            this._Device_Tap.TabIndex = 10;
            // 
            // Page_Sound
            // 
            this.Page_Sound.Controls.Add(this.pictureBox1);
            this.Page_Sound.Controls.Add(this.pictureBox2);
            this.Page_Sound.Controls.Add(this.Label_Microphone);
            this.Page_Sound.Controls.Add(this.Label_SpeakerOutput);
            this.Page_Sound.Controls.Add(this.Button_SpeakerOutputPlay);
            this.Page_Sound.Controls.Add(this.Button_MicrophonePlay);
            this.Page_Sound.Controls.Add(this.ProgressBar_VolumeBar);
            this.Page_Sound.Location = new System.Drawing.Point(0, 0);
            this.Page_Sound.Name = "Page_Sound";
            this.Page_Sound.Padding = new System.Windows.Forms.Padding(10);
            this.Page_Sound.Size = new System.Drawing.Size(500, 149);
            this.Page_Sound.TabIndex = 0;
            this.Page_Sound.Text = "음성";
            this.Page_Sound.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Minolor.Properties.Resources.settings_device_mic;
            this.pictureBox1.Location = new System.Drawing.Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(44, 41);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Minolor.Properties.Resources.settings_device_sound;
            this.pictureBox2.Location = new System.Drawing.Point(15, 64);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(44, 41);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // Label_Microphone
            // 
            this.Label_Microphone.Location = new System.Drawing.Point(65, 16);
            this.Label_Microphone.Name = "Label_Microphone";
            this.Label_Microphone.Size = new System.Drawing.Size(69, 17);
            this.Label_Microphone.TabIndex = 1;
            this.Label_Microphone.Text = "마이크:";
            this.Label_Microphone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_SpeakerOutput
            // 
            this.Label_SpeakerOutput.Location = new System.Drawing.Point(65, 65);
            this.Label_SpeakerOutput.Name = "Label_SpeakerOutput";
            this.Label_SpeakerOutput.Size = new System.Drawing.Size(83, 17);
            this.Label_SpeakerOutput.TabIndex = 1;
            this.Label_SpeakerOutput.Text = "스피커출력:";
            this.Label_SpeakerOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Button_SpeakerOutputPlay
            // 
            this.Button_SpeakerOutputPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_SpeakerOutputPlay.FlatAppearance.BorderSize = 0;
            this.Button_SpeakerOutputPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Button_SpeakerOutputPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Button_SpeakerOutputPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_SpeakerOutputPlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.Button_SpeakerOutputPlay.ForeColor = System.Drawing.Color.White;
            this.Button_SpeakerOutputPlay.Location = new System.Drawing.Point(144, 103);
            this.Button_SpeakerOutputPlay.Name = "Button_SpeakerOutputPlay";
            this.Button_SpeakerOutputPlay.Size = new System.Drawing.Size(72, 38);
            this.Button_SpeakerOutputPlay.TabIndex = 15;
            this.Button_SpeakerOutputPlay.Text = "플레이";
            this.Button_SpeakerOutputPlay.UseVisualStyleBackColor = false;
            this.Button_SpeakerOutputPlay.Click += new System.EventHandler(this.Button_SpeakerOutputPlay_Click);
            // 
            // Button_MicrophonePlay
            // 
            this.Button_MicrophonePlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_MicrophonePlay.FlatAppearance.BorderSize = 0;
            this.Button_MicrophonePlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Button_MicrophonePlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Button_MicrophonePlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_MicrophonePlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.Button_MicrophonePlay.ForeColor = System.Drawing.Color.White;
            this.Button_MicrophonePlay.Location = new System.Drawing.Point(144, 15);
            this.Button_MicrophonePlay.Name = "Button_MicrophonePlay";
            this.Button_MicrophonePlay.Size = new System.Drawing.Size(72, 38);
            this.Button_MicrophonePlay.TabIndex = 15;
            this.Button_MicrophonePlay.Text = "레코딩";
            this.Button_MicrophonePlay.UseVisualStyleBackColor = false;
            this.Button_MicrophonePlay.Click += new System.EventHandler(this.Button_MicrophonePlay_Click);
            // 
            // ProgressBar_VolumeBar
            // 
            this.ProgressBar_VolumeBar.Location = new System.Drawing.Point(148, 62);
            this.ProgressBar_VolumeBar.Name = "ProgressBar_VolumeBar";
            this.ProgressBar_VolumeBar.Size = new System.Drawing.Size(100, 38);
            this.ProgressBar_VolumeBar.TabIndex = 8;
            // 
            // Page_Camera
            // 
            this.Page_Camera.Controls.Add(this.CameraCapture_Camera);
            this.Page_Camera.Controls.Add(this.Label_VoiceChange);
            this.Page_Camera.Controls.Add(this.Button_VoicePlay);
            this.Page_Camera.Location = new System.Drawing.Point(0, 0);
            this.Page_Camera.Name = "Page_Camera";
            this.Page_Camera.Padding = new System.Windows.Forms.Padding(10);
            this.Page_Camera.Size = new System.Drawing.Size(500, 149);
            this.Page_Camera.TabIndex = 1;
            this.Page_Camera.Text = "카메라";
            this.Page_Camera.UseVisualStyleBackColor = true;
            // 
            // CameraCapture_Camera
            // 
            this.CameraCapture_Camera.BackColor = System.Drawing.Color.Black;
            this.CameraCapture_Camera.Location = new System.Drawing.Point(7, 25);
            this.CameraCapture_Camera.Name = "CameraCapture_Camera";
            this.CameraCapture_Camera.Size = new System.Drawing.Size(140, 105);
            this.CameraCapture_Camera.TabIndex = 20;
            // 
            // Label_VoiceChange
            // 
            this.Label_VoiceChange.Location = new System.Drawing.Point(152, 5);
            this.Label_VoiceChange.Name = "Label_VoiceChange";
            this.Label_VoiceChange.Size = new System.Drawing.Size(65, 17);
            this.Label_VoiceChange.TabIndex = 13;
            this.Label_VoiceChange.Text = "음성변종:";
            this.Label_VoiceChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Button_VoicePlay
            // 
            this.Button_VoicePlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_VoicePlay.FlatAppearance.BorderSize = 0;
            this.Button_VoicePlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Button_VoicePlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Button_VoicePlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_VoicePlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.Button_VoicePlay.ForeColor = System.Drawing.Color.White;
            this.Button_VoicePlay.Location = new System.Drawing.Point(155, 25);
            this.Button_VoicePlay.Name = "Button_VoicePlay";
            this.Button_VoicePlay.Size = new System.Drawing.Size(98, 38);
            this.Button_VoicePlay.TabIndex = 7;
            this.Button_VoicePlay.Text = "음성플레이";
            this.Button_VoicePlay.UseVisualStyleBackColor = false;
            this.Button_VoicePlay.Click += new System.EventHandler(this.Button_CameraPlay_Click);
            // 
            // RadioButton_Camera
            // 
            this.RadioButton_Camera.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioButton_Camera.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.RadioButton_Camera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadioButton_Camera.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(220, 235, 250);
            this.RadioButton_Camera.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.RadioButton_Camera.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RadioButton_Camera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButton_Camera.Image = Properties.Resources.settings_device_camera;
            this.RadioButton_Camera.Location = new System.Drawing.Point(117, 13);
            this.RadioButton_Camera.Margin = new System.Windows.Forms.Padding(3);
            this.RadioButton_Camera.Name = "RadioButton_Camera";
            this.RadioButton_Camera.Size = new System.Drawing.Size(98, 45);
            this.RadioButton_Camera.TabIndex = 21;
            this.RadioButton_Camera.Text = "카메라";
            this.RadioButton_Camera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RadioButton_Camera.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.RadioButton_Camera.UseVisualStyleBackColor = true;
            this.RadioButton_Camera.Click += new System.EventHandler(this.RadioButton_Camera_Click);
            // 
            // RadioButton_Volume
            // 
            this.RadioButton_Volume.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioButton_Volume.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.RadioButton_Volume.Checked = true;
            this.RadioButton_Volume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadioButton_Volume.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(220, 235, 250);
            this.RadioButton_Volume.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.RadioButton_Volume.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RadioButton_Volume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButton_Volume.Image = Properties.Resources.settings_device_mic;
            this.RadioButton_Volume.Location = new System.Drawing.Point(13, 13);
            this.RadioButton_Volume.Margin = new System.Windows.Forms.Padding(3);
            this.RadioButton_Volume.Name = "RadioButton_Volume";
            this.RadioButton_Volume.Size = new System.Drawing.Size(98, 45);
            this.RadioButton_Volume.TabIndex = 21;
            this.RadioButton_Volume.TabStop = true;
            this.RadioButton_Volume.Text = "음성";
            this.RadioButton_Volume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RadioButton_Volume.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.RadioButton_Volume.UseVisualStyleBackColor = true;
            this.RadioButton_Volume.Click += new System.EventHandler(this.RadioButton_Volume_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.RadioButton_Volume, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._Device_Tap, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.RadioButton_Camera, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 5, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(526, 238);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // panel2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(526, 10);
            this.panel2.TabIndex = 22;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 228);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(526, 10);
            this.panel1.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 10);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.tableLayoutPanel1.SetRowSpan(this.panel3, 4);
            this.panel3.Size = new System.Drawing.Size(10, 218);
            this.panel3.TabIndex = 22;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(516, 10);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.tableLayoutPanel1.SetRowSpan(this.panel4, 4);
            this.panel4.Size = new System.Drawing.Size(10, 218);
            this.panel4.TabIndex = 22;
            // 
            // DeviceTestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(526, 330);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("맑은 고딕", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "DeviceTestForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "장치설정";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceTestForm_FormClosed);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this._Device_Tap.ResumeLayout(false);
            this.Page_Sound.ResumeLayout(false);
            this.Page_Sound.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.Page_Camera.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion
    }
}
