// Stand-in for the client-side conference recorder (ClientSideRecorder.Recorder): it records the conference
// window's video area as a Motion-JPEG AVI file (video only: this machine has no audio capture), capturing the
// screen on the UI thread at FPS frames a second, and reports started, progress (while the file is written),
// stopped and error through its virtual methods.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientSideRecorder
{
    public class Recorder
    {
        /// <summary>
        /// File formats the recorder writes; the member name is the file extension.
        /// </summary>
        public enum RecordFormats
        {
            avi
        }

        public byte FPS = 10;
        public bool recordMicrophone;

        private readonly string framesPath;
        private readonly object sync = new object();
        private Timer timer;
        private FileStream frames;
        private string fileName;
        private Rectangle area;
        private Rectangle? sharedScreen;
        private int frameCount;
        private bool capturing;

        public Recorder(string applicationFolder, int processId)
        {
            framesPath = Path.Combine(Path.GetTempPath(), "recording-" + processId + ".frames");
        }

        public bool IsRecording
        {
            get
            {
                lock (sync)
                {
                    return capturing || RecordingStopTask != null;
                }
            }
        }

        /// <summary>
        /// The task writing the recording file after StopRecording; null when no file is being written.
        /// </summary>
        public Task RecordingStopTask { get; private set; }

        protected virtual void RecordingStarted() { }

        protected virtual void RecordingStopped() { }

        protected virtual void Progress(int percent) { }

        protected virtual void ErrorOccured() { }

        /// <summary>
        /// Starts recording the area (width x height, from top/left inside the client area) of the window with this
        /// title; call it on the UI thread.
        /// </summary>
        public void StartRecording(string fileName, string title, int width, int height, int top, int left, string microphone, string speaker)
        {
            lock (sync)
            {
                if (capturing || RecordingStopTask != null)
                {
                    return;
                }
                try
                {
                    Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title);
                    Point origin = window == null ? Point.Empty : window.PointToScreen(Point.Empty);
                    area = new Rectangle(origin.X + left, origin.Y + top, Math.Max(width - left, 2) & ~1, Math.Max(height - top, 2) & ~1);
                    this.fileName = fileName;
                    frames = new FileStream(framesPath, FileMode.Create, FileAccess.ReadWrite);
                    frameCount = 0;
                    capturing = true;
                    timer = new Timer { Interval = 1000 / Math.Max((int)FPS, 1) };
                    timer.Tick += delegate { CaptureFrame(); };
                    timer.Start();
                }
                catch (Exception)
                {
                    capturing = false;
                    ErrorOccured();
                    return;
                }
            }
            RecordingStarted();
        }

        /// <summary>
        /// Ends the capture: no frame is taken after this.
        /// </summary>
        public void FinalizeRecording()
        {
            lock (sync)
            {
                if (timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    timer = null;
                }
                capturing = false;
            }
        }

        /// <summary>
        /// Ends the capture and writes the recording file in the background.
        /// </summary>
        public void StopRecording()
        {
            lock (sync)
            {
                if (frames == null || RecordingStopTask != null)
                {
                    return;
                }
                FinalizeRecording();
                RecordingStopTask = Task.Run(() => WriteFile());
            }
        }

        /// <summary>
        /// While the conference shares a monitor, the recording shows that monitor (found by its device name);
        /// otherwise the conference window's area.
        /// </summary>
        public void OnShareChanged(bool sharing, string monitorName)
        {
            lock (sync)
            {
                Screen screen = Screen.AllScreens.FirstOrDefault(x => x.DeviceName == monitorName);
                sharedScreen = sharing && screen != null ? screen.Bounds : (Rectangle?)null;
            }
        }

        private void CaptureFrame()
        {
            lock (sync)
            {
                if (!capturing)
                {
                    return;
                }
                try
                {
                    using (Bitmap frame = new Bitmap(area.Width, area.Height))
                    using (MemoryStream jpeg = new MemoryStream())
                    {
                        using (Graphics g = Graphics.FromImage(frame))
                        {
                            if (sharedScreen.HasValue)
                            {
                                // The shared monitor, scaled to the frame size the file was started with.
                                using (Bitmap screen = new Bitmap(sharedScreen.Value.Width, sharedScreen.Value.Height))
                                {
                                    using (Graphics s = Graphics.FromImage(screen))
                                    {
                                        s.CopyFromScreen(sharedScreen.Value.Location, Point.Empty, sharedScreen.Value.Size);
                                    }
                                    g.DrawImage(screen, 0, 0, area.Width, area.Height);
                                }
                            }
                            else
                            {
                                g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                            }
                        }
                        frame.Save(jpeg, ImageFormat.Jpeg);
                        byte[] data = jpeg.ToArray();
                        frames.Write(BitConverter.GetBytes(data.Length), 0, 4);
                        frames.Write(data, 0, data.Length);
                        frameCount++;
                    }
                }
                catch (Exception)
                {
                    FinalizeRecording();
                    ErrorOccured();
                }
            }
        }

        private void WriteFile()
        {
            try
            {
                using (FileStream source = frames)
                using (BinaryWriter avi = new BinaryWriter(new FileStream(fileName, FileMode.Create)))
                {
                    source.Position = 0;
                    WriteAvi(source, avi);
                }
                File.Delete(framesPath);
            }
            catch (Exception)
            {
                ErrorOccured();
            }
            finally
            {
                lock (sync)
                {
                    frames = null;
                    RecordingStopTask = null;
                }
            }
            RecordingStopped();
        }

        /// <summary>
        /// Writes a RIFF AVI with one Motion-JPEG video stream and an index.
        /// </summary>
        private void WriteAvi(FileStream source, BinaryWriter avi)
        {
            int fps = Math.Max((int)FPS, 1);
            int[] sizes = new int[frameCount];
            avi.Write(Ascii("RIFF"));
            avi.Write(0);
            avi.Write(Ascii("AVI "));
            avi.Write(Ascii("LIST"));
            avi.Write(4 + 64 + 12 + 64 + 48);
            avi.Write(Ascii("hdrl"));
            avi.Write(Ascii("avih"));
            avi.Write(56);
            avi.Write(1000000 / fps);
            avi.Write(0);
            avi.Write(0);
            avi.Write(0x10);
            avi.Write(frameCount);
            avi.Write(0);
            avi.Write(1);
            avi.Write(area.Width * area.Height * 3);
            avi.Write(area.Width);
            avi.Write(area.Height);
            avi.Write(new byte[16]);
            avi.Write(Ascii("LIST"));
            avi.Write(4 + 64 + 48);
            avi.Write(Ascii("strl"));
            avi.Write(Ascii("strh"));
            avi.Write(56);
            avi.Write(Ascii("vids"));
            avi.Write(Ascii("MJPG"));
            avi.Write(0);
            avi.Write(0);
            avi.Write(0);
            avi.Write(1);
            avi.Write(fps);
            avi.Write(0);
            avi.Write(frameCount);
            avi.Write(area.Width * area.Height * 3);
            avi.Write(-1);
            avi.Write(0);
            avi.Write((short)0);
            avi.Write((short)0);
            avi.Write((short)area.Width);
            avi.Write((short)area.Height);
            avi.Write(Ascii("strf"));
            avi.Write(40);
            avi.Write(40);
            avi.Write(area.Width);
            avi.Write(area.Height);
            avi.Write((short)1);
            avi.Write((short)24);
            avi.Write(Ascii("MJPG"));
            avi.Write(area.Width * area.Height * 3);
            avi.Write(new byte[16]);
            long moviStart = avi.BaseStream.Position;
            avi.Write(Ascii("LIST"));
            avi.Write(0);
            avi.Write(Ascii("movi"));
            byte[] length = new byte[4];
            for (int i = 0; i < frameCount; i++)
            {
                source.Read(length, 0, 4);
                byte[] data = new byte[BitConverter.ToInt32(length, 0)];
                source.Read(data, 0, data.Length);
                sizes[i] = data.Length;
                avi.Write(Ascii("00dc"));
                avi.Write(data.Length);
                avi.Write(data);
                if (data.Length % 2 == 1)
                {
                    avi.Write((byte)0);
                }
                Progress((i + 1) * 100 / frameCount);
            }
            long moviEnd = avi.BaseStream.Position;
            avi.Write(Ascii("idx1"));
            avi.Write(16 * frameCount);
            int offset = 4;
            for (int i = 0; i < frameCount; i++)
            {
                avi.Write(Ascii("00dc"));
                avi.Write(0x10);
                avi.Write(offset);
                avi.Write(sizes[i]);
                offset += 8 + sizes[i] + sizes[i] % 2;
            }
            long end = avi.BaseStream.Position;
            avi.Seek(4, SeekOrigin.Begin);
            avi.Write((int)(end - 8));
            avi.Seek((int)moviStart + 4, SeekOrigin.Begin);
            avi.Write((int)(moviEnd - moviStart - 8));
        }

        private static byte[] Ascii(string fourCC)
        {
            return Encoding.ASCII.GetBytes(fourCC);
        }
    }
}
