/*
 * A docked user control that remotely steers one conference participant's camera. Each of the six
 * buttons sends a single pan, tilt or zoom command through
 * MinolorConferenceController.sendFECCCommand, using the participant URI given to the constructor.
 * The show-video button asks MinolorSharingManager to open the share page on the owning floating
 * form. Every handler catches its own exceptions and passes them to Program.HandleException, so a
 * failed command never propagates into the WinForms message loop.
 */
using Minolor.Business.Controllers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VidyoClient.Net.Enums;

namespace Minolor.Pages.FloatingSubpages
{
	public class FECCPage : UserControl
	{
		/// <summary>
		/// Set once in the constructor; every camera command goes to this participant.
		/// </summary>
		private string m_participantURI;

		/// <summary>
		/// Owning floating form, passed to the sharing manager when the user returns to video.
		/// </summary>
		private FloatingForm m_floatingForm;

		private IContainer components;

		private Panel pnlCenterContainer;

		private TableLayoutPanel tlpConferenceControls;

		private Button btn_up_Flaoting;

		private Button btn_left_Floating;

		private Button btn_right_floating;

		private Button btn_down_floating;

		private Button btn_zoomout_floating;

		private Button btn_zoomin_floating;

		private PictureBox pb_hide_floating_FECC;

		private GreenButton gbtn_showvid_floating;

		public FECCPage(string uri, FloatingForm floatingForm)
		{
			// Must run before the Text assignment below, because it creates gbtn_showvid_floating;
			// otherwise that line would dereference null.
			InitializeComponent();
			m_participantURI = uri;
			m_floatingForm = floatingForm;
			// Replaces the designer's "Show video" caption with the localized text.
			gbtn_showvid_floating.Text = Program.Lang("SHOW_VIDEO");
		}

		private void btn_up_Flaoting_Click(object sender, EventArgs e)
		{
			// All six camera handlers differ only in the command enum they send.
			try
			{
				MinolorConferenceController.sendFECCCommand(Program.vidyoClientAPI, m_participantURI, VidyoClientCameraControlCommand.VidyoClientCameraControlCommand_TiltUp);
			}
			catch (Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		private void btn_left_Floating_Click(object sender, EventArgs e)
		{
			try
			{
				MinolorConferenceController.sendFECCCommand(Program.vidyoClientAPI, m_participantURI, VidyoClientCameraControlCommand.VidyoClientCameraControlCommand_PanLeft);
			}
			catch (Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		private void btn_right_floating_Click(object sender, EventArgs e)
		{
			try
			{
				MinolorConferenceController.sendFECCCommand(Program.vidyoClientAPI, m_participantURI, VidyoClientCameraControlCommand.VidyoClientCameraControlCommand_PanRight);
			}
			catch (Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		private void btn_down_floating_Click(object sender, EventArgs e)
		{
			try
			{
				MinolorConferenceController.sendFECCCommand(Program.vidyoClientAPI, m_participantURI, VidyoClientCameraControlCommand.VidyoClientCameraControlCommand_TiltDown);
			}
			catch (Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		private void btn_zoomout_floating_Click(object sender, EventArgs e)
		{
			try
			{
				MinolorConferenceController.sendFECCCommand(Program.vidyoClientAPI, m_participantURI, VidyoClientCameraControlCommand.VidyoClientCameraControlCommand_ZoomOut);
			}
			catch (Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		private void btn_zoomin_floating_Click(object sender, EventArgs e)
		{
			try
			{
				MinolorConferenceController.sendFECCCommand(Program.vidyoClientAPI, m_participantURI, VidyoClientCameraControlCommand.VidyoClientCameraControlCommand_ZoomIn);
			}
			catch (Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		private void FECCPage_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Wired to the show-video button's Click in InitializeComponent, not to the picture box
		/// its name suggests.
		/// </summary>
		private void pb_hide_floating_Click(object sender, EventArgs e)
		{
			try
			{
				MinolorSharingManager.OpenSharePage(m_floatingForm);
			}
			catch (Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			pnlCenterContainer = new System.Windows.Forms.Panel();
			tlpConferenceControls = new System.Windows.Forms.TableLayoutPanel();
			btn_up_Flaoting = new System.Windows.Forms.Button();
			btn_left_Floating = new System.Windows.Forms.Button();
			btn_right_floating = new System.Windows.Forms.Button();
			btn_down_floating = new System.Windows.Forms.Button();
			btn_zoomout_floating = new System.Windows.Forms.Button();
			btn_zoomin_floating = new System.Windows.Forms.Button();
			pb_hide_floating_FECC = new System.Windows.Forms.PictureBox();
			gbtn_showvid_floating = new GreenButton();
			pnlCenterContainer.SuspendLayout();
			tlpConferenceControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pb_hide_floating_FECC).BeginInit();
			SuspendLayout();
			pnlCenterContainer.Controls.Add(tlpConferenceControls);
			pnlCenterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlCenterContainer.Location = new System.Drawing.Point(4, 54);
			pnlCenterContainer.Name = "pnlCenterContainer";
			pnlCenterContainer.Size = new System.Drawing.Size(345, 430);
			pnlCenterContainer.TabIndex = 15;
			tlpConferenceControls.ColumnCount = 3;
			tlpConferenceControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333332f));
			tlpConferenceControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333332f));
			tlpConferenceControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333332f));
			tlpConferenceControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tlpConferenceControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tlpConferenceControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tlpConferenceControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tlpConferenceControls.Controls.Add(btn_up_Flaoting, 0, 0);
			tlpConferenceControls.Controls.Add(btn_left_Floating, 0, 1);
			tlpConferenceControls.Controls.Add(btn_right_floating, 0, 2);
			tlpConferenceControls.Controls.Add(btn_down_floating, 1, 1);
			tlpConferenceControls.Controls.Add(btn_zoomout_floating, 2, 1);
			tlpConferenceControls.Controls.Add(btn_zoomin_floating, 1, 0);
			tlpConferenceControls.Dock = System.Windows.Forms.DockStyle.Fill;
			tlpConferenceControls.Location = new System.Drawing.Point(0, 0);
			tlpConferenceControls.Margin = new System.Windows.Forms.Padding(1);
			tlpConferenceControls.Name = "tlpConferenceControls";
			tlpConferenceControls.RowCount = 3;
			tlpConferenceControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.333332f));
			tlpConferenceControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.333332f));
			tlpConferenceControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.333332f));
			tlpConferenceControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tlpConferenceControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tlpConferenceControls.Size = new System.Drawing.Size(345, 430);
			tlpConferenceControls.TabIndex = 0;
			btn_up_Flaoting.Dock = System.Windows.Forms.DockStyle.Fill;
			btn_up_Flaoting.Image = Minolor.Properties.Resources.up_color;
			btn_up_Flaoting.Location = new System.Drawing.Point(4, 4);
			btn_up_Flaoting.Margin = new System.Windows.Forms.Padding(2);
			btn_up_Flaoting.Name = "btn_up_Flaoting";
			btn_up_Flaoting.Size = new System.Drawing.Size(107, 137);
			btn_up_Flaoting.TabIndex = 14;
			btn_up_Flaoting.UseVisualStyleBackColor = true;
			btn_up_Flaoting.Click += new System.EventHandler(btn_up_Flaoting_Click);
			btn_left_Floating.Dock = System.Windows.Forms.DockStyle.Fill;
			btn_left_Floating.Image = Minolor.Properties.Resources.left_color;
			btn_left_Floating.Location = new System.Drawing.Point(4, 145);
			btn_left_Floating.Margin = new System.Windows.Forms.Padding(2);
			btn_left_Floating.Name = "btn_left_Floating";
			btn_left_Floating.Size = new System.Drawing.Size(107, 137);
			btn_left_Floating.TabIndex = 15;
			btn_left_Floating.UseVisualStyleBackColor = true;
			btn_left_Floating.Click += new System.EventHandler(btn_left_Floating_Click);
			btn_right_floating.Dock = System.Windows.Forms.DockStyle.Fill;
			btn_right_floating.Image = Minolor.Properties.Resources.right_color;
			btn_right_floating.Location = new System.Drawing.Point(4, 286);
			btn_right_floating.Margin = new System.Windows.Forms.Padding(2);
			btn_right_floating.Name = "btn_right_floating";
			btn_right_floating.Size = new System.Drawing.Size(107, 140);
			btn_right_floating.TabIndex = 16;
			btn_right_floating.UseVisualStyleBackColor = true;
			btn_right_floating.Click += new System.EventHandler(btn_right_floating_Click);
			btn_down_floating.Dock = System.Windows.Forms.DockStyle.Fill;
			btn_down_floating.Image = Minolor.Properties.Resources.back;
			btn_down_floating.Location = new System.Drawing.Point(118, 145);
			btn_down_floating.Margin = new System.Windows.Forms.Padding(2);
			btn_down_floating.Name = "btn_down_floating";
			btn_down_floating.Size = new System.Drawing.Size(107, 137);
			btn_down_floating.TabIndex = 17;
			btn_down_floating.UseVisualStyleBackColor = true;
			btn_down_floating.Click += new System.EventHandler(btn_down_floating_Click);
			btn_zoomout_floating.Dock = System.Windows.Forms.DockStyle.Fill;
			btn_zoomout_floating.Image = Minolor.Properties.Resources.zoom_out;
			btn_zoomout_floating.Location = new System.Drawing.Point(232, 145);
			btn_zoomout_floating.Margin = new System.Windows.Forms.Padding(2);
			btn_zoomout_floating.Name = "btn_zoomout_floating";
			btn_zoomout_floating.Size = new System.Drawing.Size(109, 137);
			btn_zoomout_floating.TabIndex = 18;
			btn_zoomout_floating.UseVisualStyleBackColor = true;
			btn_zoomout_floating.Click += new System.EventHandler(btn_zoomout_floating_Click);
			btn_zoomin_floating.Dock = System.Windows.Forms.DockStyle.Fill;
			btn_zoomin_floating.Image = Minolor.Properties.Resources.zoom_in;
			btn_zoomin_floating.Location = new System.Drawing.Point(118, 4);
			btn_zoomin_floating.Margin = new System.Windows.Forms.Padding(2);
			btn_zoomin_floating.Name = "btn_zoomin_floating";
			btn_zoomin_floating.Size = new System.Drawing.Size(107, 137);
			btn_zoomin_floating.TabIndex = 20;
			btn_zoomin_floating.UseVisualStyleBackColor = true;
			btn_zoomin_floating.Click += new System.EventHandler(btn_zoomin_floating_Click);
			pb_hide_floating_FECC.Dock = System.Windows.Forms.DockStyle.Fill;
			pb_hide_floating_FECC.Image = Properties.Resources.VidyoLogo;
			pb_hide_floating_FECC.Location = new System.Drawing.Point(0, 0);
			pb_hide_floating_FECC.Name = "pb_hide_floating_FECC";
			pb_hide_floating_FECC.Size = new System.Drawing.Size(345, 50);
			pb_hide_floating_FECC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pb_hide_floating_FECC.TabIndex = 16;
			pb_hide_floating_FECC.TabStop = false;
			gbtn_showvid_floating.BackColor = System.Drawing.Color.DarkGray;
			gbtn_showvid_floating.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			gbtn_showvid_floating.Border = 0;
			gbtn_showvid_floating.BorderColor = 0u;
			gbtn_showvid_floating.Dock = System.Windows.Forms.DockStyle.Bottom;
			gbtn_showvid_floating.FlatAppearance.BorderSize = 0;
			gbtn_showvid_floating.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			gbtn_showvid_floating.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			gbtn_showvid_floating.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			gbtn_showvid_floating.ForeColor = System.Drawing.Color.White;
			gbtn_showvid_floating.Location = new System.Drawing.Point(4, 484);
			gbtn_showvid_floating.Margin = new System.Windows.Forms.Padding(2);
			gbtn_showvid_floating.Name = "gbtn_showvid_floating";
			gbtn_showvid_floating.Size = new System.Drawing.Size(345, 35);
			gbtn_showvid_floating.TabIndex = 17;
			gbtn_showvid_floating.Text = "Show video";
			gbtn_showvid_floating.UseVisualStyleBackColor = false;
			gbtn_showvid_floating.Click += new System.EventHandler(pb_hide_floating_Click);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(pnlCenterContainer);
			base.Controls.Add(gbtn_showvid_floating);
			base.Controls.Add(pb_hide_floating_FECC);
			base.Name = "FECCPage";
			base.Padding = new System.Windows.Forms.Padding(4, 5, 4, 6);
			base.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			base.Size = new System.Drawing.Size(353, 525);
			base.Load += new System.EventHandler(FECCPage_Load);
			pnlCenterContainer.ResumeLayout(false);
			tlpConferenceControls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pb_hide_floating_FECC).EndInit();
			ResumeLayout(false);
		}
	}
}
