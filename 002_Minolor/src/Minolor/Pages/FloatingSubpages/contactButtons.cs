/*
 * A user control that shows call, chat and video actions for one contact Entity. The constructor
 * sets localized button captions and registers the instance on Program.vidyoClientAPI and
 * Program.userCall. LoadEntity must run before any click, because the chat, call and start
 * handlers read the stored entity. Clicks either set the shared isDirectCall flag and open the
 * parent FloatingForm's chat page, or place a call by setting static UserCall fields and then
 * calling Program.userCall.Call(). The start button does its work through ThreadManager:
 * non-vendor contacts are first checked against the portal, and label updates are posted back with
 * BeginInvoke.
 */
namespace Minolor.Pages.FloatingSubpages
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Minolor.Business.RecentCall;
    using Minolor.Infrastructure.Enums;
    using Minolor.Infrastructure.Log;
    using static MinolorClient.UserCall;
    using MinolorClient.VidyoPortalUserService;

    /// <summary>Represents contact buttons(Call, Chat and Video buttons).</summary>
    public class contactButtons : UserControl
    {
        #region Fields

        /// <summary>A <see cref="RecentCallManager"/> that controls recent call database operations</summary>
        private readonly RecentCallManager recentCallManager;

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>A <see cref="Entity"/> that holds contact information</summary>
        private Entity entity;

        #endregion Fields

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="contactButtons"/> class.</summary>
        public contactButtons()
        {
            // Most methods here use this pattern: a thread abort goes to HandleThreadException
            // with the DesignMode flag, and any other exception goes to HandleException, so the
            // error is reported instead of reaching the caller.
            try
            {
                this.InitializeComponent();
                // This readonly field is assigned inside the try, so it stays null if
                // InitializeComponent throws first.
                recentCallManager = ContainerFacade.GetRecentCallManager();
                this.FunctionBasicButton.Text = Program.Lang("Call");
                this.ButtonChat.Text = Program.Lang("Chat");
                this.VideoCallButton.Text = Program.Lang("VideoCall");
                // Publishes this instance on the shared vidyoClientAPI and userCall objects so
                // code outside the control can reach it.
                Program.vidyoClientAPI.contactButtons = this;
                Program.userCall.J = this;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #endregion Constructors

        #region Methods

        public void LoadEntity(Entity entity)
        {
            try
            {
                // The field is assigned before it is read, so a null argument is stored, and the
                // next line then throws a NullReferenceException that HandleException reports.
                this.entity = entity;
                // Example: an online UserType.User contact while Program.voiceCall is false
                // enables Video Call and Chat; an offline contact, another user type, or an active
                // voice call disables both.
                bool result = entity.IsOnline && entity.UserType == UserType.User && !Program.voiceCall;
                this.VideoCallButton.Enabled = result;
                this.ButtonChat.Enabled = result;
                // This button depends only on sign-in state, so it stays usable for offline or
                // non-User contacts.
                this.FunctionBasicButton.Enabled = Program.signedin;
                this.ButtonChat.Visible = true;
                this.FunctionBasicButton.Visible = true;
                this.functionsLabel.Text = entity.IsVendor ? Program.Lang("Services") : Program.Lang("Functions");
                this.ButtonStart.Text = entity.IsVendor ? Program.Lang("RequestFromService") : Program.Lang("StartMeetingWithGuest");
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Wired to VideoCallButton.Click. It clears isDirectCall and opens the chat page only for
        /// UserType.User contacts. If ParentForm is not a FloatingForm, the cast or call throws and
        /// the error goes to HandleException.
        /// </summary>
        private void ButtonChat_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, "ButtonChatClicked", LogType.Info, LoggedFor.Programmer);
                Program.vidyoClientAPI.isDirectCall = false;
                if (entity.UserType == UserType.User)
                {
                    ((FloatingForm)this.ParentForm).ShowChatPage();
                }
                else
                {
                    var dialogResult = MessageBox.Show(Program.Lang("CantOpenChatToVendor"));
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Wired to ButtonChat.Click; it does the same as the video handler but skips the user-type
        /// check.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, "ButtonCallClicked", LogType.Info, LoggedFor.Programmer);
                Program.vidyoClientAPI.isDirectCall = false;
                ((FloatingForm)this.ParentForm).ShowChatPage();
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Wired to FunctionBasicButton.Click; it places the call at once, without the portal
        /// lookup that CheckBox_MouseLeave performs.
        /// </summary>
        private void PassToContact_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, "AudioBtnPressed", LogType.Info, LoggedFor.Programmer);
                // The static CallSource and IsConfrenceCall values are set before Call() is
                // invoked, with the contact's name as the source.
                MinolorClient.UserCall.CallSource = entity.name; MinolorClient.UserCall.IsConfrenceCall = false; Program.userCall.Call();
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Only FormFieldsEmpty is acted on: it shows a message and also writes the text into the
        /// grey label; every other result is ignored.
        /// </summary>
        public void CallResult(UserCallResult result)
        {
            try
            {
                if (result == UserCallResult.FormFieldsEmpty)
                {
                    MessageForm.ShowMessage(Program.Lang("FormFieldsEmpty"));
                    this.greyErrorInformationLabel.Text = Program.Lang("FormFieldsEmpty");
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Wired to the hidden CallButton.Click. It is the only place here that sets isDirectCall
        /// to true; the chat and call handlers reset it to false.
        /// </summary>
        private void CheckBoxCalling_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Program.vidyoClientAPI.isDirectCall = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Wired to ButtonStart.Click; it passes CheckBox_MouseLeave to
        /// ThreadManager.NewThreadStart instead of running the lookup and call in the click
        /// handler.
        /// </summary>
        private void CheckBoxCalling_MouseLeave(object sender, EventArgs e)
        {
            Minolor.Infrastructure.Threads.ThreadManager.NewThreadStart(new System.Threading.ThreadStart(CheckBox_MouseLeave));
        }

        /// <summary>Clean up any resources being used</summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the child controls belong to Controls
            // and are disposed by the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Other

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            CallButton = new GreenButton();
            greyErrorInformationLabel = new Label();
            FunctionBasicButton = new GreenButton();
            ButtonChat = new GreenButton();
            VideoCallButton = new GreenButton();
            ButtonStart = new GreenButton();
            functionsLabel = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(ButtonStart, 0, 5);
            tableLayoutPanel1.Controls.Add(CallButton, 0, 1);
            tableLayoutPanel1.Controls.Add(greyErrorInformationLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(FunctionBasicButton, 0, 2);
            tableLayoutPanel1.Controls.Add(ButtonChat, 0, 3);
            tableLayoutPanel1.Controls.Add(VideoCallButton, 0, 4);
            tableLayoutPanel1.Controls.Add(functionsLabel, 0, 6);
            tableLayoutPanel1.Dock = DockStyle.Left;
            tableLayoutPanel1.Location = new Point(10, 6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 9;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 19.49654F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 19.49654F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 19.49654F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 19.49654F));
            tableLayoutPanel1.Size = new Size(290, 388);
            tableLayoutPanel1.TabIndex = 113;
            // 
            // CallButton
            // 
            CallButton.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            CallButton.BackgroundImageLayout = ImageLayout.Center;
            CallButton.BorderRadius = 10;
            CallButton.BorderWidth = 0U;
            CallButton.Dock = DockStyle.Fill;
            CallButton.FlatAppearance.BorderSize = 0;
            CallButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            CallButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            CallButton.FlatStyle = FlatStyle.Flat;
            CallButton.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular);
            CallButton.ForeColor = System.Drawing.Color.Transparent;
            CallButton.Location = new Point(10, 110);
            CallButton.Margin = new Padding(4);
            CallButton.Name = "CallButton";
            CallButton.Size = new Size(264, 63);
            CallButton.TabIndex = 119;
            CallButton.Text = "Call";
            CallButton.UseVisualStyleBackColor = false;
            CallButton.Visible = false;
            CallButton.Click += CheckBoxCalling_CheckedChanged;
            // 
            // greyErrorInformationLabel
            // 
            greyErrorInformationLabel.Dock = DockStyle.Fill;
            greyErrorInformationLabel.ForeColor = System.Drawing.Color.Gray;
            greyErrorInformationLabel.Location = new Point(14, 0);
            greyErrorInformationLabel.Name = "greyErrorInformationLabel";
            greyErrorInformationLabel.Size = new Size(272, 95);
            greyErrorInformationLabel.TabIndex = 114;
            greyErrorInformationLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FunctionBasicButton
            // 
            FunctionBasicButton.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            FunctionBasicButton.BackgroundImageLayout = ImageLayout.Center;
            FunctionBasicButton.BorderRadius = 10;
            FunctionBasicButton.BorderWidth = 0U;
            FunctionBasicButton.Dock = DockStyle.Fill;
            FunctionBasicButton.FlatAppearance.BorderSize = 0;
            FunctionBasicButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            FunctionBasicButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            FunctionBasicButton.FlatStyle = FlatStyle.Flat;
            FunctionBasicButton.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular);
            FunctionBasicButton.ForeColor = System.Drawing.Color.Transparent;
            FunctionBasicButton.Location = new Point(10, 183);
            FunctionBasicButton.Margin = new Padding(4);
            FunctionBasicButton.Name = "FunctionBasicButton";
            FunctionBasicButton.Size = new Size(264, 63);
            FunctionBasicButton.TabIndex = 110;
            FunctionBasicButton.Text = "Talking";
            FunctionBasicButton.UseVisualStyleBackColor = false;
            FunctionBasicButton.Click += PassToContact_Click;
            // 
            // ButtonChat
            // 
            ButtonChat.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            ButtonChat.BackgroundImageLayout = ImageLayout.Center;
            ButtonChat.BorderRadius = 10;
            ButtonChat.BorderWidth = 0U;
            ButtonChat.Dock = DockStyle.Fill;
            ButtonChat.Enabled = false;
            ButtonChat.FlatAppearance.BorderSize = 0;
            ButtonChat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            ButtonChat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            ButtonChat.FlatStyle = FlatStyle.Flat;
            ButtonChat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular);
            ButtonChat.ForeColor = System.Drawing.Color.Transparent;
            ButtonChat.ImageAlign = ContentAlignment.MiddleRight;
            ButtonChat.Location = new Point(10, 256);
            ButtonChat.Margin = new Padding(4);
            ButtonChat.Name = "ButtonChat";
            ButtonChat.RightToLeft = RightToLeft.Yes;
            ButtonChat.Size = new Size(264, 63);
            ButtonChat.TabIndex = 109;
            ButtonChat.Text = "Chat";
            ButtonChat.UseVisualStyleBackColor = false;
            ButtonChat.Click += Button1_Click;
            // 
            // VideoCallButton
            // 
            VideoCallButton.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            VideoCallButton.BackgroundImageLayout = ImageLayout.Center;
            VideoCallButton.BorderRadius = 10;
            VideoCallButton.BorderWidth = 0U;
            VideoCallButton.Dock = DockStyle.Fill;
            VideoCallButton.FlatAppearance.BorderSize = 0;
            VideoCallButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            VideoCallButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            VideoCallButton.FlatStyle = FlatStyle.Flat;
            VideoCallButton.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular);
            VideoCallButton.ForeColor = System.Drawing.Color.Transparent;
            VideoCallButton.Location = new Point(10, 329);
            VideoCallButton.Margin = new Padding(4);
            VideoCallButton.Name = "VideoCallButton";
            VideoCallButton.Size = new Size(264, 63);
            VideoCallButton.TabIndex = 108;
            VideoCallButton.Text = "Video Call";
            VideoCallButton.UseVisualStyleBackColor = false;
            VideoCallButton.Click += ButtonChat_Click;
            // 
            // ButtonStart
            // 
            ButtonStart.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
            ButtonStart.BackgroundImageLayout = ImageLayout.Center;
            ButtonStart.BorderRadius = 10;
            ButtonStart.BorderWidth = 0U;
            ButtonStart.Dock = DockStyle.Fill;
            ButtonStart.FlatAppearance.BorderSize = 0;
            ButtonStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            ButtonStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            ButtonStart.FlatStyle = FlatStyle.Flat;
            ButtonStart.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular);
            ButtonStart.ForeColor = System.Drawing.Color.Transparent;
            ButtonStart.Location = new Point(10, 402);
            ButtonStart.Margin = new Padding(4);
            ButtonStart.Name = "ButtonStart";
            ButtonStart.Size = new Size(264, 63);
            ButtonStart.TabIndex = 104;
            ButtonStart.Text = "Audio Start";
            ButtonStart.UseVisualStyleBackColor = false;
            ButtonStart.Click += CheckBoxCalling_MouseLeave;
            // 
            // functionsLabel
            // 
            functionsLabel.Dock = DockStyle.Fill;
            functionsLabel.ForeColor = ThemeManager.CurrentTheme.LabelForeColor;
            functionsLabel.Location = new Point(14, 475);
            functionsLabel.Name = "functionsLabel";
            functionsLabel.RightToLeft = RightToLeft.Yes;
            functionsLabel.Size = new Size(272, 95);
            functionsLabel.TabIndex = 46;
            functionsLabel.Text = "Functions";
            functionsLabel.TextAlign = ContentAlignment.MiddleRight;
            functionsLabel.Visible = false;
            // 
            // contactButtons
            // 
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(tableLayoutPanel1);
            Name = "contactButtons";
            Size = new Size(300, 400);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// One column and nine rows: rows 0 to 6 hold the grey label, the call, talking, chat,
        /// video and start buttons, and the functions label; rows 0, 5, 7 and 8 take equal
        /// percentages and the rest size automatically.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label functionsLabel;
        private GreenButton ButtonStart;
        private GreenButton VideoCallButton;
        private GreenButton ButtonChat;
        private GreenButton FunctionBasicButton;
        private Label greyErrorInformationLabel;
        /// <summary>
        /// Created hidden, so its isDirectCall handler runs only if other code makes it visible.
        /// </summary>
        private GreenButton CallButton;

        /// <summary>
        /// Vendors are only logged before the call is placed. Other contacts must pass the portal
        /// lookup first; after the call, the UI text is refreshed on the control's thread.
        /// </summary>
        private void CheckBox_MouseLeave()
        {
            try
            {
                LogManager.Log(LogSender.GUI, "CheckBoxMouseLeaveStart", LogType.Info, LoggedFor.Programmer);
                if (entity.IsVendor)
                {
                    LogManager.Log(LogSender.GUI, "Service request: " + entity.UserName, LogType.Info, LoggedFor.Programmer);
                }
                else
                {
                    try
                    {
                        // The return value is discarded; the lookup matters only for whether it
                        // throws.
                        Program.client.PortalService.searchByEntityID(entity.entityID);
                    }
                    catch (Exception exception)
                    {
                        // Only a PortalFaultException whose message contains "Unknown entity"
                        // stops the flow: it shows a message and returns before any call is made.
                        // Every other exception is rethrown to the outer catch.
                        if (exception is PortalFaultException)
                        {
                            if (exception.Message.Contains("Unknown entity"))
                            {
                                var dialogResult = MessageBox.Show(Program.Lang("ContactNotRegistered"));
                                return;
                            }
                        }
                        throw;
                    }
                }
                MinolorClient.UserCall.CallSource = entity.name; MinolorClient.UserCall.IsConfrenceCall = false; Program.userCall.Call();
                // BeginInvoke queues UpdateInformation on the control's thread without waiting,
                // and the IAsyncResult is not used.
                IAsyncResult result = this.BeginInvoke(new MethodInvoker(this.UpdateInformation));
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(this.DesignMode);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        /// <summary>
        /// Runs through BeginInvoke. Besides reapplying the texts that LoadEntity sets, it makes
        /// functionsLabel visible; the designer creates it hidden and LoadEntity never shows it.
        /// </summary>
        private void UpdateInformation()
        {
            this.functionsLabel.Text = entity.IsVendor ? Program.Lang("Services") : Program.Lang("Functions");
            this.ButtonStart.Text = entity.IsVendor ? Program.Lang("RequestFromService") : Program.Lang("StartMeetingWithGuest");
            this.functionsLabel.Visible = true;
        }
        #endregion Other

    }
}
