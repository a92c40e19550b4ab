/*
 * Shows a live preview from a video input device inside a user control. Start lists the video
 * input devices, picks one and builds a DirectShow graph in steps: bind the device filter, create
 * the Filter Graph Manager and Capture Graph Builder, render the capture pin, attach the video
 * window to the inner panel, then run the graph. The COM interfaces live in fields that are shared
 * by these steps and by Stop, which tears them down. Graph events reach WndProc as a private
 * window message and are drained there. Each setup step reports its own failure in a message box
 * and returns false, which ends the chain.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DShowNET;
using DShowNET.Device;

namespace Minolor.Controls
{
    /// <summary>
    /// CameraCapture control shows the live preview of a connected web camera
    /// or USB camera.
    /// </summary>
    public class CameraCapture : System.Windows.Forms.UserControl, IDisposable
    {
        // flag to detect file is loaded or not
        bool isFileLoaded = false;

        #region Capture graph variables

        // hold all DsDevices using the devices of a specific category
        ArrayList devices;

        /// <summary>
        /// Device filter bound from the moniker in CreateCaptureDevice. AddVideoEffects adds it to
        /// the graph, and StopCapture releases it last.
        /// </summary>
        IBaseFilter mCapFilter = null; //capture device   
        /// <summary>
        /// Filter Graph Manager. mMediaControl, mVideoWindow and mMediaEvent below are casts of
        /// this same COM object, so StopCapture releases only this reference and just clears those
        /// three.
        /// </summary>
        private IGraphBuilder mGraphBuilder = null;
        /// <summary>
        /// Connects the device's capture pin to a renderer inside mGraphBuilder. Stop uses it being
        /// non-null to tell whether a graph was built.
        /// </summary>
        private ICaptureGraphBuilder2 mCaptureGraphBuilder = null;

        private IVideoWindow mVideoWindow = null;
        private IMediaControl mMediaControl = null;
        private IMediaEventEx mMediaEvent = null;

        /// <summary>
        /// Private message the graph posts to this control's window when events are queued; WndProc
        /// answers it by draining the queue.
        /// </summary>
        const int WM_GRAPHNOTIFY = 0x00008001;
        /// <summary>
        /// Window styles for the video window: a child of the panel that does not paint over its
        /// own children or its sibling windows.
        /// </summary>
        const int WS_CHILD = 0x40000000;
        const int WS_CLIPCHILDREN = 0x02000000;
        const int WS_CLIPSIBLINGS = 0x04000000;

        #endregion

        #region UI Controls
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel docked to fill the control inside its 2-pixel padding. It owns the video window,
        /// and its Resize event keeps the video sized to it.
        /// </summary>
        private System.Windows.Forms.Panel display;
        #endregion

        public CameraCapture()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        // Build the capture graph
        private bool SetupGraph(UCOMIMoniker dev)
        {
            // Each step stores COM objects in fields that the next step reads, so the order
            // matters. The device filter must exist before AddVideoEffects adds it, and the video
            // window can only be attached once RenderStream has put a renderer in the graph.
            try
            {
                if (!CreateCaptureDevice(dev))
                    return false;

                if (!SetupGraphBuilder())
                    return false;

                if (!AddVideoEffects())
                    return false;

                if (!AddPreviewFilter())
                    return false;             

                // Start capture graph
                int hr = mMediaControl.Run();
                // Run returns a negative HRESULT on failure; ThrowExceptionForHR turns it into an
                // exception so the catch below reports it.
                if (hr < 0) Marshal.ThrowExceptionForHR(hr);

                return true;
            }
            catch (Exception)
            {
                // Reached for a failed Run. The step methods catch their own errors, show the same
                // message and return false rather than throwing.
                DialogResult Result = MessageBox.Show(AudioVideoTestCore.Resources.Messages.SystemMicError);
                return false;
            }
        }

        /// <summary>
        /// Add the capture filter to the graph and render its capture stream
        /// </summary>
        /// <returns></returns>
        private bool AddVideoEffects()
        {
            // Passed as the sink to RenderStream. Because it is null, RenderStream connects the
            // capture pin to the default video renderer, which gives the preview its window.
            IBaseFilter muxFilter = null;
            IFileSinkFilter fileWriterSink = null;
            int hr;
            try
            {
                // The builder must be told which graph to work in before RenderStream can build
                // inside it.
                hr = mCaptureGraphBuilder.SetFiltergraph(mGraphBuilder);
                if (hr < 0)
                    Marshal.ThrowExceptionForHR(hr);

                hr = mGraphBuilder.AddFilter(mCapFilter, "Capture Filter");
                if (hr < 0)
                    Marshal.ThrowExceptionForHR(hr);

                Guid category = PinCategory.Capture;
                Guid mediaType = MediaType.Video;
                // Finds the device's capture-category video output pin and builds the chain of
                // filters needed to display it.
                hr = mCaptureGraphBuilder.RenderStream(ref category, ref mediaType, mCapFilter, null, muxFilter);
                if (hr < 0)
                    Marshal.ThrowExceptionForHR(hr);

                return true;

            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show(AudioVideoTestCore.Resources.Messages.SystemMicError);
                return false;
            }
            finally
            {
                if (muxFilter != null)
                    Marshal.ReleaseComObject(muxFilter);

                muxFilter = null;

                if (fileWriterSink != null)
                    Marshal.ReleaseComObject(fileWriterSink);

                fileWriterSink = null;
            }

        }


        // Create the Graph object
        private bool SetupGraphBuilder()
        {
            object comObj = null;
            try
            {
                var clsid = Clsid.FilterGraph;
                Type type = Type.GetTypeFromCLSID(clsid);
                if (type == null)
                    throw new Exception(AudioVideoTestCore.Resources.Messages.COMError);

                // Creates the Filter Graph Manager from its CLSID. A null type from
                // GetTypeFromCLSID becomes an exception, which is caught below.
                comObj = Activator.CreateInstance(type);
                mGraphBuilder = (IGraphBuilder) comObj;
                // Clearing comObj after each hand-off to a field keeps the finally block from
                // releasing an object the fields now own. Only an object whose cast failed gets
                // released there.
                comObj = null;

                // Create the Capture Graph Builder
                var clsidCaptureGraphBuilder = Clsid.CaptureGraphBuilder2;
                var riidCaptureGraphBuilder = typeof(ICaptureGraphBuilder2).GUID;
                // The Capture Graph Builder is created through the DShowNET helper, asking for the
                // ICaptureGraphBuilder2 interface ID directly.
                comObj = DsBugWO.CreateDsInstance(ref clsidCaptureGraphBuilder, ref riidCaptureGraphBuilder);
                this.mCaptureGraphBuilder = (ICaptureGraphBuilder2)comObj;
                comObj = null;

                // These casts query the graph object for its control, window and event interfaces;
                // no new graph is created.
                mMediaControl = (IMediaControl)this.mGraphBuilder;
                mVideoWindow = (IVideoWindow)this.mGraphBuilder;
                mMediaEvent = (IMediaEventEx)this.mGraphBuilder;

                return true;

            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show(AudioVideoTestCore.Resources.Messages.SystemMicError);
                return false;
            }
            finally
            {
                if (comObj != null)
                    Marshal.ReleaseComObject(comObj); comObj = null;
            }
        }

        // Get the video device filter from its moniker
        private bool CreateCaptureDevice(UCOMIMoniker mon)
        {
            object capObj = null;
            try
            {
                var baseFilterGuid = typeof(IBaseFilter).GUID;
                // Asks the moniker for the device's filter as IBaseFilter; a failure throws and is
                // reported by the catch.
                mon.BindToObject(
                    null,
                    null,
                    ref baseFilterGuid,
                    out capObj);

                this.mCapFilter = (IBaseFilter)capObj;
                // Nulling the local hands ownership to mCapFilter, so the finally block releases
                // the object only when the cast failed.
                capObj = null;

                return true;
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show(AudioVideoTestCore.Resources.Messages.SystemMicError);
                return false;
            }
            finally
            {
                if (capObj != null)
                {
                    Marshal.ReleaseComObject(capObj);
                }
                capObj = null;
            }
        }

        private bool AddPreviewFilter()
        {
            try
            {
                int hr;

                // Makes the panel the owner of the video window, so the video appears inside the
                // panel rather than as a separate window.
                hr = this.mVideoWindow.put_Owner(display.Handle);
                if (hr < 0)
                    Marshal.ThrowExceptionForHR(hr);
                
                hr = this.mVideoWindow.put_WindowStyle(WS_CHILD | WS_CLIPCHILDREN | WS_CLIPSIBLINGS);
                if (hr < 0)
                    Marshal.ThrowExceptionForHR(hr);

                // Sizes the video to the panel before it is made visible.
                ResizeVideoWindow();
                
                // Make the video window visible, now that it is properly positioned
                hr = this.mVideoWindow.put_Visible(DsHlp.OATRUE);
                if (hr < 0)
                    Marshal.ThrowExceptionForHR(hr);

                // make it recieve event messages
                hr = this.mMediaEvent.SetNotifyWindow(this.Handle, WM_GRAPHNOTIFY, IntPtr.Zero);
                // Notifications are sent to this control's own handle, not the panel's, so they
                // arrive in the WndProc override below.
                if (hr < 0)
                    Marshal.ThrowExceptionForHR(hr);

                return true;
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show(AudioVideoTestCore.Resources.Messages.SystemMicError);
                return false;
            }
        }

        /// <summary>
        /// Handler for the panel's Resize event, wired in InitializeComponent.
        /// </summary>
        private void ResizeVideoWindow(object sender, EventArgs e)
        {
            ResizeVideoWindow();
        }

        // Resize the video preview window to match the owner window size
        private void ResizeVideoWindow()
        {
            // Resize the video preview window to match owner window size
            if (this.mVideoWindow != null)
            {
                // mVideoWindow is null before Start and after Stop, so resizes then do nothing.
                // ClientRectangle starts at 0,0, so Right and Bottom are the panel's width and
                // height. With the designer size of 238 by 202 and 2 pixels of padding per side,
                // the docked panel is 234 by 198, and the video fills exactly that.
                Rectangle rc = this.display.ClientRectangle;
                // Move video window to new size
                int hr = this.mVideoWindow.SetWindowPosition(0, 0, rc.Right, rc.Bottom);
            }
        }

        // Window message handler
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Graph notifications are consumed here and never passed to the base class. After Stop
            // clears mMediaEvent they are still swallowed, but nothing is read.
            if (m.Msg == WM_GRAPHNOTIFY)
            {
                if (this.mMediaEvent != null)
                {
                    HandleGraphEvent();
                }
                return;
            }
            // Pass this message to the base class
            base.WndProc(ref m);
        }

        #region Event member

        // Takes all pending events from the graph and frees them
        private void HandleGraphEvent()
        {
            DsEvCode ev;
            int p1, p2;
            int hr = 0;

            // Get the event from the queue
            do
            {
                // A timeout of 0 makes GetEvent return at once; it fails when the queue is empty,
                // which ends the loop.
                hr = this.mMediaEvent.GetEvent(out ev, out p1, out p2, 0);
                // Each fetched event's parameters are freed before the next fetch. The loop
                // continues only while FreeEventParams returns 0.
                if (hr < 0) break;

                // Free event parameters to prevent memory leaks
                hr = this.mMediaEvent.FreeEventParams(ev, p1, p2);
            } while (hr == 0);
        }

        private void StopCapture()
        {
            try
            {
                // Teardown order: stop the graph, cut event notifications so no more messages
                // arrive, detach the video window from the panel, and only then release the
                // builder, graph and device filter.
                if (this.mMediaControl != null)
                {
                    int hr = mMediaControl.Stop();
                    this.mMediaControl = null;
                }

                if (mMediaEvent != null)
                {
                    int hr = this.mMediaEvent.SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);
                    this.mMediaEvent = null;
                }

                if (this.mVideoWindow != null)
                {
                    int hr = this.mVideoWindow.put_Visible(DsHlp.OAFALSE);
                    // Clearing the owner detaches the video window from the panel before the graph
                    // behind it is released.
                    int hr2 = this.mVideoWindow.put_Owner(IntPtr.Zero);
                    this.mVideoWindow = null;
                }

                if (this.mCaptureGraphBuilder != null)
                {
                    Marshal.ReleaseComObject(this.mCaptureGraphBuilder);
                }
                this.mCaptureGraphBuilder = null;

                // Releasing this one reference also covers mMediaControl, mVideoWindow and
                // mMediaEvent, which came from the same object.
                if (this.mGraphBuilder != null)
                {
                    Marshal.ReleaseComObject(this.mGraphBuilder);
                }
                this.mGraphBuilder = null;

                if (this.mCapFilter != null)
                {
                    Marshal.ReleaseComObject(this.mCapFilter);
                }
                this.mCapFilter = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stop capture
        /// </summary>
        public void Stop()
        {
            // StopCapture clears mCaptureGraphBuilder, so a second Stop returns here.
            if (this.mCaptureGraphBuilder == null)
                return;
            StopCapture();
        }

        /// <summary>
        /// Start the capture
        /// </summary>
        public bool Start()
        {
            // Fills devices with the video input devices. A false result is reported as having no
            // video capture device.
            if (!DsDev.GetDevicesOfCat(FilterCategory.VideoInputDevice, out this.devices))
            {
                DialogResult Result = MessageBox.Show(AudioVideoTestCore.Resources.Messages.NoVideoCaptureDevice);
                return false;
            }

            DsDevice dev;

            if (this.devices.Count == 0)
            {
                dev = (DsDevice)this.devices[0];
            }
            else
            {
                Random r = new Random();
                // Random.Next(n) returns 0 to n-1, so with 3 devices the index is 0 or 1.
                int index = r.Next(this.devices.Count - 1);
                if (index > this.devices.Count - 1)
                {
                    dev = (DsDevice)this.devices[this.devices.Count - 1];
                }
                else
                {
                    dev = (DsDevice)this.devices[index];
                }
            }

            if (dev == null)
                return false;

            // dev.Mon is the device's moniker, which SetupGraph binds to a filter. Any setup
            // failure has already been shown to the user.
            if (!SetupGraph(dev.Mon))
                return false;

            return true;
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        public new void Dispose()
        {
            // Declared with new, so it runs only through a CameraCapture-typed reference. It
            // disposes the DsDevice entries from the last Start, then base.Dispose reaches
            // Dispose(bool) below.
            if (this.devices != null)
            {               
                IEnumerator enumerator = this.devices.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((DsDevice)enumerator.Current).Dispose();
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it implements IDisposable, as foreach
                    // does.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                this.devices = null;
            }
            base.Dispose();
        }
        #endregion

        #region Windows Form Designer generated code

        private void CameraCapture_Load(object sender, EventArgs e)
        {
            // isFileLoaded makes the DllManager.Init call happen at most once per control
            // instance, even if Load is raised again.
            if (isFileLoaded)
                return;

            isFileLoaded = true;

            #region Load dll release dll during runtime
            if (!AudioVideoTestCore.DAL.DllDispose.DllManager.Init())
            {
                // A failed Init surfaces as an exception thrown out of the Load event.
                throw new Exception(AudioVideoTestCore.Resources.Messages.DllLoadingError);
            }
            #endregion
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is the designer container; disposing it disposes any components the
                // designer added to it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
		private void InitializeComponent()
		{
            this.display = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // display
            // 
            this.display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.display.Location = new System.Drawing.Point(0, 0);
            this.display.Name = "display";
            this.display.Size = new System.Drawing.Size(238, 202);
            this.display.TabIndex = 0;
            this.display.Resize += new System.EventHandler(this.ResizeVideoWindow);
            // 
            // CameraCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.Controls.Add(this.display);
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Name = "CameraCapture";
            this.Size = new System.Drawing.Size(238, 202);
            this.Load += new System.EventHandler(this.CameraCapture_Load);
            this.ResumeLayout(false);

		}
		#endregion

    }


}
