/*
 * Shows live conference statistics and refreshes them once a second while the form is visible. On
 * each tick of the designer's 1000 ms timer, participant, bandwidth and rate-shaper figures and
 * the connection level are read from Program.vidyoClientAPI and written into the three grids and
 * the progress bar. The visibility handler starts and stops the timer, so nothing is polled while
 * the form is hidden. The form registers itself on the API object when built and removes that
 * registration when it closes.
 */
namespace Minolor
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using VidyoClient.Net.Structures;

    public partial class ConferenceInfoForm : Form
    {
        /// <summary>
        /// Both small grids get exactly four rows up front because SetBandwidthRow and
        /// SetRateShaperRow write by row index 0 to 3 and never add rows themselves.
        /// </summary>
        public ConferenceInfoForm()
        {
            try
            {
                InitializeComponent();
                Text = Program.Lang("Conference Info");
                remoteBwOutgoingInfo.Rows.Add(4);
                RemoteNwOutgoingInfo.Rows.Add(4);
                Program.vidyoClientAPI.conferenceInfoForm = this;
                Icon = Properties.Resources.AppIcon;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the participant grid from scratch each tick, then overwrites the fixed rows of
        /// the other two grids in place.
        /// </summary>
        private void tmrDisp_Tick(object sender, EventArgs e)
        {
            try
            {
                VidyoClientRequestParticipantInfo participants = Program.vidyoClientAPI.GetParticipantInfo();
                string[] names = participants.GetParticipantNames();
                RemoteVideoInfo.Rows.Clear();
                // Every per-participant array, and names, is read at index n up to
                // numberParticipants - 1, so each must hold at least that many entries.
                for (int n = 0; n < participants.numberParticipants; n++)
                {
                    RemoteVideoInfo.Rows.Add();
                    // With AllowUserToAddRows off there is no trailing new-row placeholder, so
                    // RowCount - 1 is the row just added.
                    int row = RemoteVideoInfo.RowCount - 1;
                    RemoteVideoInfo["columnName", row].Value = names[n];
                    RemoteVideoInfo["columnReceivedFrameRate", row].Value = participants.receivedFrameRate[n];
                    RemoteVideoInfo["columnDecodedFrameRate", row].Value = participants.decodedFrameRate[n];
                    RemoteVideoInfo["columnDisplayedFrameRate", row].Value = participants.displayedFrameRate[n];
                    RemoteVideoInfo["columnReceivedPacketRate", row].Value = participants.receivedPacketRate[n];
                    RemoteVideoInfo["columnReceivedBpsVideo", row].Value = participants.receivedBpsVideo[n];
                    RemoteVideoInfo["columnReceivedBpsAudio", row].Value = participants.receivedBpsAudio[n];
                    // Width and height are joined into one text cell; for example 640 and 360 give
                    // "640x360".
                    RemoteVideoInfo["columnDecodedWidthHeight", row].Value = participants.receivedWidth[n] + "x" + participants.receivedHeight[n];
                    RemoteVideoInfo["columnReceivedBytesVideo", row].Value = participants.receivedBytesVideo[n];
                    RemoteVideoInfo["columnReceivedBytesAudio", row].Value = participants.receivedBytesAudio[n];
                }

                VidyoClientRequestBandwidthInfo bandwidth = Program.vidyoClientAPI.GetBandwidthInfo();
                // Arguments go in application, audio, max, video order to match SetBandwidthRow's
                // parameters, not the grid's column order.
                SetBandwidthRow(0, "Actual Receive", bandwidth.ActualRecvBwApplication, bandwidth.ActualRecvBwAudio, bandwidth.ActualRecvBwMax, bandwidth.ActualRecvBwVideo);
                SetBandwidthRow(1, "Actual Send", bandwidth.ActualSendBwApplication, bandwidth.ActualSendBwAudio, bandwidth.ActualSendBwMax, bandwidth.ActualSendBwVideo);
                SetBandwidthRow(2, "Available Receive", bandwidth.AvailRecvBwApplication, bandwidth.AvailRecvBwAudio, bandwidth.AvailRecvBwMax, bandwidth.AvailRecvBwVideo);
                SetBandwidthRow(3, "Available Send", bandwidth.AvailSendBwApplication, bandwidth.AvailSendBwAudio, bandwidth.AvailSendBwMax, bandwidth.AvailSendBwVideo);

                VidyoClientRequestRateShaperInfo rateShaper = Program.vidyoClientAPI.GetRateShaperInfo();
                // Arguments go in delay, dropped, frames, packets order to match SetRateShaperRow;
                // the grid shows packets before frames.
                SetRateShaperRow(0, "Video Normal", rateShaper.delayVideoPriorytyNormal, rateShaper.numDroppedVideoPriorytyNormal, rateShaper.numFramesVideoPriorytyNormal, rateShaper.numPacketsVideoPriorytyNormal);
                SetRateShaperRow(1, "App Normal", rateShaper.delayAppPriorityNormal, rateShaper.numDroppedAppPriorityNormal, rateShaper.numFramesAppPriorityNormal, rateShaper.numPacketsAppPriorityNormal);
                SetRateShaperRow(2, "Video Retransmit", rateShaper.delayVideoPriorutyRetransmit, rateShaper.numDroppedVideoPriorutyRetransmit, rateShaper.numFramesVideoPriorutyRetransmit, rateShaper.numPacketsVideoPriorutyRetransmit);
                SetRateShaperRow(3, "App Retransmit", rateShaper.delayAppPriorityRetransmit, rateShaper.numDroppedAppPriorityRetransmit, rateShaper.numFramesAppPriorityRetransmit, rateShaper.numPacketsAppPriorityRetransmit);

                // The bar's Maximum is 5000; a level above 4000 is shown 1000 lower, so 4500
                // appears as 3500 while 4000 stays 4000.
                progressBar1.Value = (int)Program.vidyoClientAPI.GetConnectionLevel();
                if (progressBar1.Value > 4000)
                {
                    progressBar1.Value -= 1000;
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                // Stopping the timer keeps the same failure from being reported every second; it
                // restarts the next time the form becomes visible.
                tmrDisp.Enabled = false;
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Writes the label and four values into an existing row, which must be 0 to 3.
        /// </summary>
        private void SetBandwidthRow(int row, string label, object application, object audio, object max, object video)
        {
            remoteBwOutgoingInfo["BW", row].Value = label;
            remoteBwOutgoingInfo["ApplicationBW", row].Value = application;
            remoteBwOutgoingInfo["AudioBW", row].Value = audio;
            remoteBwOutgoingInfo["MaxBW", row].Value = max;
            remoteBwOutgoingInfo["VideoBw", row].Value = video;
        }

        private void SetRateShaperRow(int row, string label, object delay, object dropped, object frames, object packets)
        {
            RemoteNwOutgoingInfo["NetworkType", row].Value = label;
            RemoteNwOutgoingInfo["DelayRealtime", row].Value = delay;
            RemoteNwOutgoingInfo["DroppedRealtime", row].Value = dropped;
            RemoteNwOutgoingInfo["FramesRealtime", row].Value = frames;
            RemoteNwOutgoingInfo["PacketsRealtime", row].Value = packets;
        }

        private void ConferenceInfoForm_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // The timer runs exactly while the form is visible.
                tmrDisp.Enabled = Visible;
                if (Visible)
                {
                    // Fills the grids at once instead of leaving them empty until the first
                    // one-second tick.
                    tmrDisp_Tick(null, EventArgs.Empty);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void ConferenceInfoForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void ConferenceInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the API's reference to this form so it no longer points at a closing window.
            Program.vidyoClientAPI.conferenceInfoForm = null;
        }
    }
}
