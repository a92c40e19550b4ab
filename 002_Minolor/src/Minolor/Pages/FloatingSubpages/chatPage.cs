/*
 * A chat panel that shows the conversation with one contact and lets the user send messages to
 * that contact through Program.iMManager. The contact constructor loads the earlier lines, hooks
 * the send button and subscribes to MessageReceived. Dispose removes that subscription. The
 * parameterless constructor only builds the controls, so nothing is subscribed or sendable until a
 * contact is given.
 */
using Minolor.Business.Controllers;
using Minolor.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor.Pages.FloatingSubpages
{
	public class chatPage : UserControl
	{
		private IContainer components;

		private Panel pnlCenterContainer;

		private Panel panel_history;

		private Panel panel1;

		private Panel pnlLeftTopMenu;

		private Panel panel_message3;

		private Panel panel_history1;

		private GreenButton gbt_export_log2;

		private Panel panel15;

		private GreenButton gbtn_showvid_floating;

		private Panel panel10;

		private Panel panel_history3;

		private myRichTextBox richTextBox_history;

		private Panel panel_message2;

		private TextBox textbox_message;

		private Panel panel4;

		private GreenButton gbt_sendmsg;

		private Panel panel_line_chat_flaoting;

		private Timer timer_scrollDown_floating;

		private OpenFileDialog openFile;

		private SaveFileDialog savefile_chat;

		private MinolorClient.VidyoPortalUserService.Entity contact;

		public chatPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The conversation with one contact: the lines so far, then each message sent or arriving;
		/// one that arrives while the page shows is read.
		/// </summary>
		public chatPage(MinolorClient.VidyoPortalUserService.Entity contact) : this()
		{
			this.contact = contact;
			gbt_sendmsg.Text = Program.Lang("Send");
			// The designer starts the button disabled; whitespace-only input such as "   " trims
			// to length 0 and keeps it disabled.
			textbox_message.TextChanged += delegate
			{
				gbt_sendmsg.Enabled = textbox_message.Text.Trim().Length > 0;
			};
			gbt_sendmsg.Click += Send_Click;
			foreach (string line in Program.iMManager.Conversation(contact.displayName))
			{
				richTextBox_history.AppendText(line + "\n");
			}
			// Subscribed after the history is loaded, so a stored line is not appended twice by an
			// incoming event.
			Program.iMManager.MessageReceived += ShowMessage;
		}

		private void Send_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Trimmed again here, so " hi " is sent and echoed as "hi".
				string message = textbox_message.Text.Trim();
				if (Program.iMManager.SendMessage(contact.name, contact.displayName, Program.myEntity.displayName, message))
				{
					richTextBox_history.AppendText(Program.myEntity.displayName + ": " + message + "\n");
					textbox_message.Clear();
				}
				else
				{
					// A false result leaves the typed text in the box so the user can retry.
					richTextBox_history.AppendText(Program.Lang("MessageNotSent") + "\n");
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				Program.HandleThreadException(false);
			}
			catch (System.Exception ex)
			{
				Program.HandleException(ex);
			}
		}

		/// <summary>
		/// The engine's messages arrive on the UI thread.
		/// </summary>
		private void ShowMessage(string displayName, string line)
		{
			// The event is raised for every contact, so lines for other conversations are dropped
			// here.
			if (displayName != contact.displayName)
			{
				return;
			}
			richTextBox_history.AppendText(line + "\n");
			if (Visible)
			{
				Program.iMManager.MarkRead();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Only the contact constructor subscribes; unsubscribing stops the manager from
			// appending to a disposed text box.
			if (disposing && contact != null)
			{
				Program.iMManager.MessageReceived -= ShowMessage;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			pnlCenterContainer = new System.Windows.Forms.Panel();
			panel_history = new System.Windows.Forms.Panel();
			richTextBox_history = new Minolor.Controls.myRichTextBox();
			panel_message2 = new System.Windows.Forms.Panel();
			textbox_message = new System.Windows.Forms.TextBox();
			panel4 = new System.Windows.Forms.Panel();
			gbt_sendmsg = new GreenButton();
			panel_line_chat_flaoting = new System.Windows.Forms.Panel();
			panel_message3 = new System.Windows.Forms.Panel();
			panel_history1 = new System.Windows.Forms.Panel();
			gbt_export_log2 = new GreenButton();
			panel15 = new System.Windows.Forms.Panel();
			gbtn_showvid_floating = new GreenButton();
			panel10 = new System.Windows.Forms.Panel();
			pnlLeftTopMenu = new System.Windows.Forms.Panel();
			panel1 = new System.Windows.Forms.Panel();
			panel_history3 = new System.Windows.Forms.Panel();
			timer_scrollDown_floating = new System.Windows.Forms.Timer(components);
			openFile = new System.Windows.Forms.OpenFileDialog();
			savefile_chat = new System.Windows.Forms.SaveFileDialog();
			pnlCenterContainer.SuspendLayout();
			panel_history.SuspendLayout();
			panel_message2.SuspendLayout();
			panel_history1.SuspendLayout();
			SuspendLayout();
			pnlCenterContainer.Controls.Add(panel_history);
			pnlCenterContainer.Controls.Add(panel_message2);
			pnlCenterContainer.Controls.Add(panel_message3);
			pnlCenterContainer.Controls.Add(panel_history1);
			pnlCenterContainer.Controls.Add(pnlLeftTopMenu);
			pnlCenterContainer.Controls.Add(panel1);
			pnlCenterContainer.Controls.Add(panel_history3);
			pnlCenterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlCenterContainer.Location = new System.Drawing.Point(4, 48);
			pnlCenterContainer.Name = "pnlCenterContainer";
			pnlCenterContainer.Size = new System.Drawing.Size(410, 448);
			pnlCenterContainer.TabIndex = 15;
			pnlLeftTopMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
			pnlLeftTopMenu.Location = new System.Drawing.Point(0, 345);
			pnlLeftTopMenu.Name = "pnlLeftTopMenu";
			pnlLeftTopMenu.Size = new System.Drawing.Size(410, 46);
			pnlLeftTopMenu.TabIndex = 14;
			pnlLeftTopMenu.Visible = false;
			panel_message2.Controls.Add(textbox_message);
			panel_message2.Controls.Add(panel4);
			panel_message2.Controls.Add(gbt_sendmsg);
			panel_message2.Controls.Add(panel_line_chat_flaoting);
			panel_message2.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel_message2.Location = new System.Drawing.Point(0, 0);
			panel_message2.Name = "panel_message2";
			panel_message2.Size = new System.Drawing.Size(410, 46);
			panel_message2.TabIndex = 0;
			gbt_sendmsg.BackColor = System.Drawing.Color.DarkGray;
			gbt_sendmsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			gbt_sendmsg.Border = 0;
			gbt_sendmsg.BorderColor = 0u;
			gbt_sendmsg.Dock = System.Windows.Forms.DockStyle.Right;
			gbt_sendmsg.Enabled = false;
			gbt_sendmsg.FlatAppearance.BorderSize = 0;
			gbt_sendmsg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			gbt_sendmsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			gbt_sendmsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			gbt_sendmsg.ForeColor = System.Drawing.Color.White;
			gbt_sendmsg.Location = new System.Drawing.Point(343, 5);
			gbt_sendmsg.Name = "gbt_sendmsg";
			gbt_sendmsg.Size = new System.Drawing.Size(62, 36);
			gbt_sendmsg.TabIndex = 0;
			gbt_sendmsg.Text = "Send";
			gbt_sendmsg.UseVisualStyleBackColor = true;
			panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			panel4.Location = new System.Drawing.Point(5, 5);
			panel4.Name = "panel4";
			panel4.Size = new System.Drawing.Size(338, 36);
			panel4.TabIndex = 1;
			textbox_message.BackColor = System.Drawing.Color.White;
			textbox_message.Dock = System.Windows.Forms.DockStyle.Fill;
			textbox_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			textbox_message.Location = new System.Drawing.Point(8, 8);
			textbox_message.Multiline = true;
			textbox_message.Name = "textbox_message";
			textbox_message.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			textbox_message.Size = new System.Drawing.Size(320, 18);
			textbox_message.TabIndex = 1;
			panel_message3.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel_message3.Location = new System.Drawing.Point(8, 26);
			panel_message3.Name = "panel_message3";
			panel_message3.Size = new System.Drawing.Size(320, 2);
			panel_message3.TabIndex = 2;
			panel_message3.Visible = false;
			panel_history1.Controls.Add(gbt_export_log2);
			panel_history1.Controls.Add(panel15);
			panel_history1.Controls.Add(gbtn_showvid_floating);
			panel_history1.Controls.Add(panel10);
			panel_history1.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel_history1.Location = new System.Drawing.Point(0, 391);
			panel_history1.Name = "panel_history1";
			panel_history1.Size = new System.Drawing.Size(410, 52);
			panel_history1.TabIndex = 5;
			gbt_export_log2.BackColor = System.Drawing.Color.DarkGray;
			gbt_export_log2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			gbt_export_log2.Border = 0;
			gbt_export_log2.BorderColor = 0u;
			gbt_export_log2.Dock = System.Windows.Forms.DockStyle.Fill;
			gbt_export_log2.FlatAppearance.BorderSize = 0;
			gbt_export_log2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			gbt_export_log2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			gbt_export_log2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			gbt_export_log2.ForeColor = System.Drawing.Color.White;
			gbt_export_log2.Location = new System.Drawing.Point(5, 5);
			gbt_export_log2.Name = "gbt_export_log2";
			gbt_export_log2.Size = new System.Drawing.Size(400, 37);
			gbt_export_log2.TabIndex = 16;
			gbt_export_log2.Text = "Export log";
			gbt_export_log2.UseVisualStyleBackColor = false;
			panel15.Dock = System.Windows.Forms.DockStyle.Right;
			panel15.Location = new System.Drawing.Point(405, 5);
			panel15.Name = "panel15";
			panel15.Size = new System.Drawing.Size(5, 42);
			panel15.TabIndex = 18;
			gbtn_showvid_floating.BackColor = System.Drawing.Color.DarkGray;
			gbtn_showvid_floating.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			gbtn_showvid_floating.Border = 0;
			gbtn_showvid_floating.BorderColor = 0u;
			gbtn_showvid_floating.Dock = System.Windows.Forms.DockStyle.Left;
			gbtn_showvid_floating.FlatAppearance.BorderSize = 0;
			gbtn_showvid_floating.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			gbtn_showvid_floating.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			gbtn_showvid_floating.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			gbtn_showvid_floating.ForeColor = System.Drawing.Color.White;
			gbtn_showvid_floating.Location = new System.Drawing.Point(0, 5);
			gbtn_showvid_floating.Name = "gbtn_showvid_floating";
			gbtn_showvid_floating.Size = new System.Drawing.Size(31, 30);
			gbtn_showvid_floating.TabIndex = 17;
			gbtn_showvid_floating.Text = "Show video";
			gbtn_showvid_floating.UseVisualStyleBackColor = false;
			panel10.Dock = System.Windows.Forms.DockStyle.Top;
			panel10.Location = new System.Drawing.Point(5, 0);
			panel10.Name = "panel10";
			panel10.Size = new System.Drawing.Size(405, 5);
			panel10.TabIndex = 17;
			panel_history3.Dock = System.Windows.Forms.DockStyle.Top;
			panel_history3.Location = new System.Drawing.Point(0, 0);
			panel_history3.Name = "panel_history3";
			panel_history3.Size = new System.Drawing.Size(410, 5);
			panel_history3.TabIndex = 6;
			panel_history3.Visible = false;
			panel_history.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel_history.Controls.Add(richTextBox_history);
			panel_history.Dock = System.Windows.Forms.DockStyle.Fill;
			panel_history.Location = new System.Drawing.Point(0, 2);
			panel_history.Name = "panel_history";
			panel_history.Size = new System.Drawing.Size(410, 341);
			panel_history.TabIndex = 16;
			panel_line_chat_flaoting.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel_line_chat_flaoting.Location = new System.Drawing.Point(0, 343);
			panel_line_chat_flaoting.Name = "panel_line_chat_flaoting";
			panel_line_chat_flaoting.Size = new System.Drawing.Size(410, 2);
			panel_line_chat_flaoting.TabIndex = 15;
			panel1.Dock = System.Windows.Forms.DockStyle.Top;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(410, 2);
			panel1.TabIndex = 2;
			timer_scrollDown_floating.Enabled = true;
			timer_scrollDown_floating.Interval = 500;
			openFile.Filter = "Chat log files | *.xmpp";
			richTextBox_history.BackColor = System.Drawing.Color.White;
			richTextBox_history.BorderStyle = System.Windows.Forms.BorderStyle.None;
			richTextBox_history.Dock = System.Windows.Forms.DockStyle.Fill;
			richTextBox_history.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			richTextBox_history.Location = new System.Drawing.Point(0, 38);
			richTextBox_history.Name = "richTextBox_history";
			richTextBox_history.ReadOnly = true;
			richTextBox_history.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			richTextBox_history.Size = new System.Drawing.Size(410, 305);
			richTextBox_history.TabIndex = 9;
			richTextBox_history.Text = "";
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(pnlCenterContainer);
			BackColor = System.Drawing.Color.White;
			base.Name = "chatPage";
			base.Size = new System.Drawing.Size(418, 502);
			pnlCenterContainer.ResumeLayout(false);
			panel_history.ResumeLayout(false);
			panel_message2.ResumeLayout(false);
			panel_message2.PerformLayout();
			panel_history1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
