namespace Minolor
{
	partial class ConferenceInfoForm
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tmrDisp = new System.Windows.Forms.Timer(this.components);
            this.SplitContainer = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RemoteNwOutgoingInfo = new System.Windows.Forms.DataGridView();
            this.NetworkType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DelayRealtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PacketsRealtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FramesRealtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DroppedRealtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.remoteBwOutgoingInfo = new System.Windows.Forms.DataGridView();
            this.BW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApplicationBW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxBW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VideoBw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AudioBW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoteVideoInfo = new System.Windows.Forms.DataGridView();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnReceivedFrameRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDecodedFrameRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDisplayedFrameRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnReceivedPacketRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnReceivedBpsVideo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnReceivedBpsAudio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDecodedWidthHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnReceivedBytesVideo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnReceivedBytesAudio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SplitContainer.Panel1.SuspendLayout();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RemoteNwOutgoingInfo)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remoteBwOutgoingInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemoteVideoInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrDisp
            // 
            this.tmrDisp.Interval = 1000;
            this.tmrDisp.Tick += new System.EventHandler(this.tmrDisp_Tick);
            // 
            // SplitContainer
            // 
            this.SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer.Name = "SplitContainer";
            // 
            // SplitContainer.Panel1
            // 
            this.SplitContainer.Panel1.Controls.Add(this.panel4);
            this.SplitContainer.Panel1.Controls.Add(this.panel2);
            // 
            // SplitContainer.Panel2
            // 
            this.SplitContainer.Panel2.Controls.Add(this.RemoteVideoInfo);
            this.SplitContainer.Size = new System.Drawing.Size(841, 261);
            this.SplitContainer.SplitterDistance = 120;
            this.SplitContainer.TabIndex = 21;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.RemoteNwOutgoingInfo);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 88);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(120, 173);
            this.panel4.TabIndex = 14;
            // 
            // RemoteNwOutgoingInfo
            // 
            this.RemoteNwOutgoingInfo.AllowUserToAddRows = false;
            this.RemoteNwOutgoingInfo.AllowUserToDeleteRows = false;
            this.RemoteNwOutgoingInfo.AllowUserToResizeRows = false;
            this.RemoteNwOutgoingInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.RemoteNwOutgoingInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.RemoteNwOutgoingInfo.ColumnHeadersHeight = 22;
            this.RemoteNwOutgoingInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NetworkType,
            this.DelayRealtime,
            this.PacketsRealtime,
            this.FramesRealtime,
            this.DroppedRealtime});
            this.RemoteNwOutgoingInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RemoteNwOutgoingInfo.Location = new System.Drawing.Point(0, 18);
            this.RemoteNwOutgoingInfo.Name = "RemoteNwOutgoingInfo";
            this.RemoteNwOutgoingInfo.ReadOnly = true;
            this.RemoteNwOutgoingInfo.RowHeadersVisible = false;
            this.RemoteNwOutgoingInfo.Size = new System.Drawing.Size(120, 155);
            this.RemoteNwOutgoingInfo.TabIndex = 12;
            // 
            // NetworkType
            // 
            this.NetworkType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NetworkType.HeaderText = "";
            this.NetworkType.Name = "NetworkType";
            this.NetworkType.ReadOnly = true;
            this.NetworkType.Width = 120;
            // 
            // DelayRealtime
            // 
            this.DelayRealtime.FillWeight = 50F;
            this.DelayRealtime.HeaderText = "Delay [mS]";
            this.DelayRealtime.Name = "DelayRealtime";
            this.DelayRealtime.ReadOnly = true;
            // 
            // PacketsRealtime
            // 
            this.PacketsRealtime.FillWeight = 50F;
            this.PacketsRealtime.HeaderText = "Packets";
            this.PacketsRealtime.Name = "PacketsRealtime";
            this.PacketsRealtime.ReadOnly = true;
            // 
            // FramesRealtime
            // 
            this.FramesRealtime.FillWeight = 50F;
            this.FramesRealtime.HeaderText = "Frames";
            this.FramesRealtime.Name = "FramesRealtime";
            this.FramesRealtime.ReadOnly = true;
            // 
            // DroppedRealtime
            // 
            this.DroppedRealtime.FillWeight = 50F;
            this.DroppedRealtime.HeaderText = "Dropped";
            this.DroppedRealtime.Name = "DroppedRealtime";
            this.DroppedRealtime.ReadOnly = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.progressBar1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(120, 18);
            this.panel5.TabIndex = 13;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Maximum = 5000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 15);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.remoteBwOutgoingInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 88);
            this.panel2.TabIndex = 12;
            // 
            // remoteBwOutgoingInfo
            // 
            this.remoteBwOutgoingInfo.AllowUserToAddRows = false;
            this.remoteBwOutgoingInfo.AllowUserToDeleteRows = false;
            this.remoteBwOutgoingInfo.AllowUserToResizeRows = false;
            this.remoteBwOutgoingInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.remoteBwOutgoingInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.remoteBwOutgoingInfo.ColumnHeadersHeight = 22;
            this.remoteBwOutgoingInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BW,
            this.ApplicationBW,
            this.MaxBW,
            this.VideoBw,
            this.AudioBW});
            this.remoteBwOutgoingInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remoteBwOutgoingInfo.Location = new System.Drawing.Point(0, 0);
            this.remoteBwOutgoingInfo.Name = "remoteBwOutgoingInfo";
            this.remoteBwOutgoingInfo.ReadOnly = true;
            this.remoteBwOutgoingInfo.RowHeadersVisible = false;
            this.remoteBwOutgoingInfo.Size = new System.Drawing.Size(120, 88);
            this.remoteBwOutgoingInfo.TabIndex = 11;
            // 
            // BW
            // 
            this.BW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BW.HeaderText = "";
            this.BW.Name = "BW";
            this.BW.ReadOnly = true;
            this.BW.Width = 120;
            // 
            // ApplicationBW
            // 
            this.ApplicationBW.HeaderText = "Application BW";
            this.ApplicationBW.Name = "ApplicationBW";
            this.ApplicationBW.ReadOnly = true;
            // 
            // MaxBW
            // 
            this.MaxBW.HeaderText = "Max BW";
            this.MaxBW.Name = "MaxBW";
            this.MaxBW.ReadOnly = true;
            // 
            // VideoBw
            // 
            this.VideoBw.HeaderText = "Video BW";
            this.VideoBw.Name = "VideoBw";
            this.VideoBw.ReadOnly = true;
            // 
            // AudioBW
            // 
            this.AudioBW.HeaderText = "Audio BW";
            this.AudioBW.Name = "AudioBW";
            this.AudioBW.ReadOnly = true;
            // 
            // RemoteVideoInfo
            // 
            this.RemoteVideoInfo.AllowUserToAddRows = false;
            this.RemoteVideoInfo.AllowUserToDeleteRows = false;
            this.RemoteVideoInfo.AllowUserToResizeRows = false;
            this.RemoteVideoInfo.ColumnHeadersHeight = 22;
            this.RemoteVideoInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnName,
            this.columnReceivedFrameRate,
            this.columnDecodedFrameRate,
            this.columnDisplayedFrameRate,
            this.columnReceivedPacketRate,
            this.columnReceivedBpsVideo,
            this.columnReceivedBpsAudio,
            this.columnDecodedWidthHeight,
            this.columnReceivedBytesVideo,
            this.columnReceivedBytesAudio});
            this.RemoteVideoInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RemoteVideoInfo.Location = new System.Drawing.Point(0, 0);
            this.RemoteVideoInfo.Name = "RemoteVideoInfo";
            this.RemoteVideoInfo.ReadOnly = true;
            this.RemoteVideoInfo.RowHeadersVisible = false;
            this.RemoteVideoInfo.Size = new System.Drawing.Size(717, 261);
            this.RemoteVideoInfo.TabIndex = 11;
            // 
            // columnName
            // 
            this.columnName.FillWeight = 50F;
            this.columnName.Frozen = true;
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            this.columnName.Width = 120;
            // 
            // columnReceivedFrameRate
            // 
            this.columnReceivedFrameRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReceivedFrameRate.FillWeight = 80F;
            this.columnReceivedFrameRate.HeaderText = "Received Frame Rate";
            this.columnReceivedFrameRate.Name = "columnReceivedFrameRate";
            this.columnReceivedFrameRate.ReadOnly = true;
            // 
            // columnDecodedFrameRate
            // 
            this.columnDecodedFrameRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnDecodedFrameRate.FillWeight = 80F;
            this.columnDecodedFrameRate.HeaderText = "Decoded Frame Rate";
            this.columnDecodedFrameRate.Name = "columnDecodedFrameRate";
            this.columnDecodedFrameRate.ReadOnly = true;
            // 
            // columnDisplayedFrameRate
            // 
            this.columnDisplayedFrameRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnDisplayedFrameRate.FillWeight = 80F;
            this.columnDisplayedFrameRate.HeaderText = "Displayed Frame Rate";
            this.columnDisplayedFrameRate.Name = "columnDisplayedFrameRate";
            this.columnDisplayedFrameRate.ReadOnly = true;
            // 
            // columnReceivedPacketRate
            // 
            this.columnReceivedPacketRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReceivedPacketRate.FillWeight = 80F;
            this.columnReceivedPacketRate.HeaderText = "Received Packet Rate";
            this.columnReceivedPacketRate.Name = "columnReceivedPacketRate";
            this.columnReceivedPacketRate.ReadOnly = true;
            // 
            // columnReceivedBpsVideo
            // 
            this.columnReceivedBpsVideo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReceivedBpsVideo.FillWeight = 80F;
            this.columnReceivedBpsVideo.HeaderText = "Received BPS Video";
            this.columnReceivedBpsVideo.Name = "columnReceivedBpsVideo";
            this.columnReceivedBpsVideo.ReadOnly = true;
            // 
            // columnReceivedBpsAudio
            // 
            this.columnReceivedBpsAudio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReceivedBpsAudio.FillWeight = 80F;
            this.columnReceivedBpsAudio.HeaderText = "Received BPS Audio";
            this.columnReceivedBpsAudio.Name = "columnReceivedBpsAudio";
            this.columnReceivedBpsAudio.ReadOnly = true;
            // 
            // columnDecodedWidthHeight
            // 
            this.columnDecodedWidthHeight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnDecodedWidthHeight.FillWeight = 80F;
            this.columnDecodedWidthHeight.HeaderText = "Decoded Width x Height";
            this.columnDecodedWidthHeight.Name = "columnDecodedWidthHeight";
            this.columnDecodedWidthHeight.ReadOnly = true;
            // 
            // columnReceivedBytesVideo
            // 
            this.columnReceivedBytesVideo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReceivedBytesVideo.FillWeight = 80F;
            this.columnReceivedBytesVideo.HeaderText = "Received Bytes Video";
            this.columnReceivedBytesVideo.Name = "columnReceivedBytesVideo";
            this.columnReceivedBytesVideo.ReadOnly = true;
            // 
            // columnReceivedBytesAudio
            // 
            this.columnReceivedBytesAudio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReceivedBytesAudio.FillWeight = 80F;
            this.columnReceivedBytesAudio.HeaderText = "Received Bytes Audio";
            this.columnReceivedBytesAudio.Name = "columnReceivedBytesAudio";
            this.columnReceivedBytesAudio.ReadOnly = true;
            // 
            // ConferenceInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 261);
            this.Controls.Add(this.SplitContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConferenceInfoForm";
            this.Text = "Conference Info";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConferenceInfoForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConferenceInfoForm_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.ConferenceInfoForm_VisibleChanged);
            this.SplitContainer.Panel1.ResumeLayout(false);
            this.SplitContainer.Panel2.ResumeLayout(false);
            this.SplitContainer.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RemoteNwOutgoingInfo)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.remoteBwOutgoingInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemoteVideoInfo)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Timer tmrDisp;
        private System.Windows.Forms.SplitContainer SplitContainer;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView RemoteVideoInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridView remoteBwOutgoingInfo;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView RemoteNwOutgoingInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReceivedFrameRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDecodedFrameRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDisplayedFrameRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReceivedPacketRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReceivedBpsVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReceivedBpsAudio;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDecodedWidthHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReceivedBytesVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReceivedBytesAudio;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetworkType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DelayRealtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn DroppedRealtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FramesRealtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn PacketsRealtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn BW;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApplicationBW;
        private System.Windows.Forms.DataGridViewTextBoxColumn AudioBW;
        private System.Windows.Forms.DataGridViewTextBoxColumn VideoBw;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxBW;
    }
}
