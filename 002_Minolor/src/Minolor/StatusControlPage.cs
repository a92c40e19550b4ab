/*
 * Shows the current conference's status: the conference name, the room URL and PIN, the host user
 * name, and buttons to copy a link, open conference info and end the conference. The constructor
 * builds the controls, registers this instance as Program.conferenceForm.statusPage, and then
 * replaces the designer's placeholder texts with localized strings. The labels are rebuilt each
 * time the control becomes visible, from ClientApplication.ConferenceBrief and the cached user
 * name. Every handler except the end-conference one sends ThreadAbortException and other
 * exceptions to Program's handlers, so they do not propagate.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Minolor.Infrastructure;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Log;
using MinolorClient;
using LogSender = Minolor.Infrastructure.Log.LogSender;
using LogType = Minolor.Infrastructure.Log.LogType;
using LoggedFor = Minolor.Infrastructure.Log.LoggedFor;

namespace Minolor
{
    /// <summary>
    /// Implementation of the Status control page.
    /// </summary>
    public class StatusControlPage : UserControl
    {
        /// <summary>
        /// Disposed along with the control when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel mainPanel;
        private Label conferenceNameLabel;
        private Label userNameValueLabel;
        private ListBox participantsListBox;
        private PictureBox guestPictureBox;
        private Label guestLabel;
        private GreenButton fullscreenButton;
        private GreenButton endConferenceButton;
        public GreenButton conferenceInfoButton;
        private Label userNameLabel;
        private Label roomNameLabel;
        private TableLayoutPanel buttonsTableLayoutPanel;
        private Panel leftPanel;
        private Button copyLinkButton;
        private Panel rightPanel;

        /// <summary>
        /// Construct the Status control page.
        /// </summary>
        public StatusControlPage()
        {
            try
            {
                InitializeComponent();
                // Runs only if InitializeComponent succeeds, so the conference form never gets a
                // half-built page.
                Program.conferenceForm.statusPage = this;

                // These localized strings overwrite the English defaults set in
                // InitializeComponent.
                copyLinkButton.Text = Program.Lang("CopyLink");
                endConferenceButton.Text = Program.Lang("EndConference");
                fullscreenButton.Text = Program.Lang("Fullscreen");
                conferenceInfoButton.Text = Program.Lang("ConferenceInfo");
                guestLabel.Text = Program.Lang("GuestComingSoon");
                // The localized direction replaces the No set by the designer; roomNameLabel and
                // buttonsTableLayoutPanel set RightToLeft.No explicitly and keep it.
                RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                // The designer hides this button, so it is shown here; fullscreenButton stays
                // hidden.
                endConferenceButton.Visible = true;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Event handler for the Copy link button is clicked.
        /// </summary>
        private void copyLinkClickedHandler(object sender, EventArgs eventArgs)
        {
            try
            {
                ClipboardManager.set(ParentForm);
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Called when the visibility of the control changes.
        /// </summary>
        internal void VisibleChangedHandler(object sender, EventArgs eventArgs)
        {
            try
            {
                // The handler fires on hide as well as show; only showing refreshes the labels.
                if (Visible)
                {
                    // The captions are rebuilt from scratch so the appended name does not pile up
                    // over repeated showings, e.g. caption + prefix + "Weekly" each time rather
                    // than "…Weekly Weekly".
                    conferenceNameLabel.Text = Program.Lang("ConferenceName") + Translator.Instance.Prefix;
                    userNameLabel.Text = Program.Lang("UserName") + Translator.Instance.Prefix;
                    var conferenceBrief = ClientApplication.ConferenceBrief;
                    // With no brief, the name label shows only its caption, and roomNameLabel
                    // keeps whatever text it had before.
                    if (conferenceBrief != null)
                    {
                        conferenceNameLabel.Text = conferenceNameLabel.Text + conferenceBrief.Name;
                        // Joins the room URL field and the PIN field with
                        // ConferenceInfo.ITEM_SEPERATOR.
                        roomNameLabel.Text = UIHelpers.displayField(Program.Lang("RoomName"),
                            conferenceBrief.Room.URL) + ConferenceInfo.ITEM_SEPERATOR + UIHelpers.displayField
                             (Program.Lang("Pin"), conferenceBrief.Room.Pin);
                    }
                    userNameValueLabel.Text = UIHelpers.displayField(Program.Lang("HostLabel"), CacheManager.GetMyVidyoUserName());
                }
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Event handler for the End conference button is clicked.
        /// </summary>
        private void endConferenceClickedHandler(object sender, EventArgs eventArgs)
        {
            ActivationHelper.activateModalDialog(new EndConferenceForm());
        }

        /// <summary>
        /// Load the conference info form
        /// </summary>
        private void conferenceInfoClickedHandler(object sender, EventArgs eventArgs)
        {
            try
            {
                // Disabled to block repeated clicks while the handler runs; the finally block
                // re-enables it on every path, including the early return.
                conferenceInfoButton.Enabled = false;
                LogManager.Log(LogSender.THE_CONFERENCE_INFOFORM, "The user clicked the conference info button.", LogType.BUTTON, LoggedFor.USER);
                // Looks for a conference info window that is already open, so a second one is not
                // created.
                foreach (var form in Application.OpenForms)
                {
                    // Compares each open form's Name with the literal "ConferenceInfoForm"; nameof
                    // is never null, so the check reduces to a plain string comparison.
                    if (nameof(ConferenceInfoForm)?.Equals(((Form)form).Name) == true)
                    {
                        LogManager.Log(LogSender.THE_CONFERENCE_INFOFORM, "The conference info window is already open.", LogType.DIALOG, LoggedFor.USER);
                        var openedForm = (Form)form;
                        // Restores the existing window from a minimized or maximized state instead
                        // of opening another.
                        openedForm.WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                // Reached only when no matching form was found.
                var conferenceInfoForm = new ConferenceInfoForm();
                conferenceInfoForm.WindowState = FormWindowState.Normal;
                ActivationHelper.activateModalDialog(conferenceInfoForm);
                LogManager.Log(LogSender.THE_CONFERENCE_INFOFORM, "The conference info window is opened.", LogType.DIALOG, LoggedFor.USER);
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
            finally
            {
                conferenceInfoButton.Enabled = true;
            }
        }

        /// <summary>
        /// Dispose the control page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Create and lay out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new Panel();
            roomNameLabel = new Label();
            userNameLabel = new Label();
            endConferenceButton = new GreenButton();
            fullscreenButton = new GreenButton();
            conferenceInfoButton = new GreenButton();
            conferenceNameLabel = new Label();
            userNameValueLabel = new Label();
            participantsListBox = new ListBox();
            guestPictureBox = new PictureBox();
            guestLabel = new Label();
            buttonsTableLayoutPanel = new TableLayoutPanel();
            leftPanel = new Panel();
            copyLinkButton = new Button();
            rightPanel = new Panel();
            mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)guestPictureBox).BeginInit();
            buttonsTableLayoutPanel.SuspendLayout();
            SuspendLayout();

            // mainPanel
            mainPanel.AutoScroll = true;
            mainPanel.Controls.Add(roomNameLabel);
            mainPanel.Controls.Add(userNameLabel);
            mainPanel.Controls.Add(endConferenceButton);
            mainPanel.Controls.Add(fullscreenButton);
            mainPanel.Controls.Add(conferenceInfoButton);
            mainPanel.Controls.Add(conferenceNameLabel);
            mainPanel.Controls.Add(userNameValueLabel);
            mainPanel.Controls.Add(participantsListBox);
            mainPanel.Controls.Add(guestPictureBox);
            mainPanel.Controls.Add(guestLabel);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new Size(500, 300);
            mainPanel.TabIndex = 0;

            // roomNameLabel
            roomNameLabel.Location = new Point(20, 80);
            roomNameLabel.Name = "roomNameLabel";
            roomNameLabel.RightToLeft = RightToLeft.No;
            roomNameLabel.Size = new Size(460, 20);
            roomNameLabel.TabIndex = 2;
            roomNameLabel.TextAlign = ContentAlignment.MiddleLeft;

            // userNameLabel
            userNameLabel.Location = new Point(20, 50);
            userNameLabel.Name = "userNameLabel";
            userNameLabel.Size = new Size(150, 20);
            userNameLabel.TabIndex = 1;

            // endConferenceButton
            endConferenceButton.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            endConferenceButton.BackgroundImageLayout = ImageLayout.Stretch;
            endConferenceButton.BorderRadius = 5;
            endConferenceButton.ButtonColor = 0U;
            endConferenceButton.FlatAppearance.BorderSize = 0;
            endConferenceButton.FlatAppearance.MouseDownBackColor = Color.White;
            endConferenceButton.FlatAppearance.MouseOverBackColor = Color.White;
            endConferenceButton.FlatStyle = FlatStyle.Flat;
            endConferenceButton.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            endConferenceButton.ForeColor = Color.White;
            endConferenceButton.Location = new Point(340, 230);
            endConferenceButton.Name = "endConferenceButton";
            endConferenceButton.Size = new Size(140, 35);
            endConferenceButton.TabIndex = 5;
            endConferenceButton.Text = "End Conference";
            endConferenceButton.UseVisualStyleBackColor = false;
            endConferenceButton.Visible = false;
            endConferenceButton.Click += new EventHandler(endConferenceClickedHandler);

            // fullscreenButton
            fullscreenButton.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            fullscreenButton.BackgroundImageLayout = ImageLayout.Stretch;
            fullscreenButton.BorderRadius = 5;
            fullscreenButton.ButtonColor = 0U;
            fullscreenButton.FlatAppearance.BorderSize = 0;
            fullscreenButton.FlatAppearance.MouseDownBackColor = Color.White;
            fullscreenButton.FlatAppearance.MouseOverBackColor = Color.White;
            fullscreenButton.FlatStyle = FlatStyle.Flat;
            fullscreenButton.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            fullscreenButton.ForeColor = Color.White;
            fullscreenButton.Location = new Point(180, 230);
            fullscreenButton.Name = "fullscreenButton";
            fullscreenButton.Size = new Size(140, 35);
            fullscreenButton.TabIndex = 4;
            fullscreenButton.Text = "Fullscreen";
            fullscreenButton.UseVisualStyleBackColor = false;
            fullscreenButton.Visible = false;

            // conferenceInfoButton
            conferenceInfoButton.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            conferenceInfoButton.BackgroundImageLayout = ImageLayout.Stretch;
            conferenceInfoButton.BorderRadius = 5;
            conferenceInfoButton.ButtonColor = 0U;
            conferenceInfoButton.Enabled = true;
            conferenceInfoButton.FlatAppearance.BorderSize = 0;
            conferenceInfoButton.FlatAppearance.MouseDownBackColor = Color.White;
            conferenceInfoButton.FlatAppearance.MouseOverBackColor = Color.White;
            conferenceInfoButton.FlatStyle = FlatStyle.Flat;
            conferenceInfoButton.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            conferenceInfoButton.ForeColor = Color.White;
            conferenceInfoButton.Location = new Point(20, 230);
            conferenceInfoButton.Name = "conferenceInfoButton";
            conferenceInfoButton.Size = new Size(140, 35);
            conferenceInfoButton.TabIndex = 3;
            conferenceInfoButton.Text = "Conference Info";
            conferenceInfoButton.UseVisualStyleBackColor = false;
            conferenceInfoButton.Click += new EventHandler(conferenceInfoClickedHandler);

            // conferenceNameLabel
            conferenceNameLabel.Location = new Point(20, 20);
            conferenceNameLabel.Name = "conferenceNameLabel";
            conferenceNameLabel.Size = new Size(460, 20);
            conferenceNameLabel.TabIndex = 0;

            // userNameValueLabel
            userNameValueLabel.Location = new Point(180, 50);
            userNameValueLabel.Name = "userNameValueLabel";
            userNameValueLabel.Size = new Size(300, 20);
            userNameValueLabel.TabIndex = 6;

            // participantsListBox
            participantsListBox.FormattingEnabled = true;
            participantsListBox.Location = new Point(20, 110);
            participantsListBox.Name = "participantsListBox";
            participantsListBox.Size = new Size(200, 100);
            participantsListBox.TabIndex = 7;
            participantsListBox.Visible = false;

            // guestPictureBox
            guestPictureBox.BackColor = Color.Transparent;
            guestPictureBox.Image = Properties.Resources.GuestImage;
            guestPictureBox.Location = new Point(240, 110);
            guestPictureBox.Margin = new Padding(3, 3, 3, 3);
            guestPictureBox.Name = "guestPictureBox";
            guestPictureBox.Size = new Size(64, 64);
            guestPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            guestPictureBox.TabIndex = 8;
            guestPictureBox.TabStop = false;

            // guestLabel
            guestLabel.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            guestLabel.Location = new Point(310, 130);
            guestLabel.Name = "guestLabel";
            guestLabel.Size = new Size(170, 30);
            guestLabel.TabIndex = 9;
            guestLabel.Text = "Guests coming soon";

            // buttonsTableLayoutPanel
            buttonsTableLayoutPanel.ColumnCount = 5;
            buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.Controls.Add(leftPanel, 0, 0);
            buttonsTableLayoutPanel.Controls.Add(copyLinkButton, 2, 0);
            buttonsTableLayoutPanel.Controls.Add(rightPanel, 3, 0);
            buttonsTableLayoutPanel.Dock = DockStyle.Bottom;
            buttonsTableLayoutPanel.Location = new Point(0, 300);
            buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
            buttonsTableLayoutPanel.RightToLeft = RightToLeft.No;
            buttonsTableLayoutPanel.RowCount = 5;
            buttonsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            buttonsTableLayoutPanel.Size = new Size(500, 50);
            buttonsTableLayoutPanel.TabIndex = 1;

            // leftPanel
            leftPanel.BackColor = Color.FromArgb(220, 220, 220);
            buttonsTableLayoutPanel.SetColumnSpan(leftPanel, 2);
            leftPanel.Dock = DockStyle.Fill;
            leftPanel.Location = new Point(0, 0);
            leftPanel.Margin = new Padding(0);
            leftPanel.Name = "leftPanel";
            leftPanel.Size = new Size(200, 10);
            leftPanel.TabIndex = 0;

            // copyLinkButton
            copyLinkButton.BackColor = Color.FromArgb(220, 220, 220);
            copyLinkButton.Dock = DockStyle.Fill;
            copyLinkButton.FlatAppearance.BorderSize = 0;
            copyLinkButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 200, 200);
            copyLinkButton.FlatStyle = FlatStyle.Flat;
            copyLinkButton.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            copyLinkButton.ForeColor = Color.White;
            copyLinkButton.Location = new Point(200, 0);
            copyLinkButton.Margin = new Padding(0);
            copyLinkButton.Name = "copyLinkButton";
            copyLinkButton.Size = new Size(100, 10);
            copyLinkButton.TabIndex = 1;
            copyLinkButton.Text = "Copy Link";
            copyLinkButton.UseVisualStyleBackColor = false;
            copyLinkButton.Click += new EventHandler(copyLinkClickedHandler);

            // rightPanel
            rightPanel.BackColor = Color.FromArgb(220, 220, 220);
            buttonsTableLayoutPanel.SetColumnSpan(rightPanel, 2);
            rightPanel.Dock = DockStyle.Fill;
            rightPanel.Location = new Point(300, 0);
            rightPanel.Margin = new Padding(0);
            rightPanel.Name = "rightPanel";
            rightPanel.Size = new Size(200, 10);
            rightPanel.TabIndex = 2;

            // StatusControlPage
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = false;
            BackColor = Color.White;
            Controls.Add(mainPanel);
            Controls.Add(buttonsTableLayoutPanel);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = ThemeManager.CurrentTheme.TextColor;
            Margin = new Padding(0, 0, 0, 0);
            Name = "StatusControlPage";
            RightToLeft = RightToLeft.No;
            Size = new Size(500, 350);
            VisibleChanged += new EventHandler(VisibleChangedHandler);
            mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)guestPictureBox).EndInit();
            buttonsTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
