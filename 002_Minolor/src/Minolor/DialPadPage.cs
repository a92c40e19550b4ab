/*
 * A dial-pad page that takes a number, name or address in an editable combo box and turns it into
 * a call, a user search or a private chat message. The digit, star and http buttons append text to
 * the box. The Dial button, the Enter key and picking a dropdown item all run the same dial
 * routine. Short numeric input is searched with a leading "0", and the asynchronous search
 * callback chooses whether to call the single match, call the raw text or show a results message.
 * The conference status kept in CacheManager blocks dialing during a call, and the public
 * CallResult and CallEnding switch the header between the title, the spinner and red failure text.
 */
using Minolor.Business;
using Minolor.Infrastructure.Cache;
using Minolor.Controls;
using Minolor.Infrastructure;
using MinolorClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Minolor.Infrastructure.Enums;
using Minolor.Properties;

namespace Minolor
{
    /// <summary>
    /// صفحه وارد کردن شماره تماس
    /// </summary>
    public partial class DialPadPage : UserControl
    {
        /// <summary>
        /// Prepended as the string "0" to purely numeric input of four characters or fewer before
        /// searching, so "123" is searched as "0123".
        /// </summary>
        private const int ExtensionPrefix = 0;
        /// <summary>
        /// Number of leading characters of the signed-in user's own extension that are kept when a
        /// typed short number is matched against a search result.
        /// </summary>
        private const int ExtensionPrefixLength = 2;

        /// <summary>
        /// Kept only so AfterShow can reset the parent's status strip colour.
        /// </summary>
        private MainPage parent;
        /// <summary>
        /// Set through SetInConference and read by CallResult and OfflineChange to choose the
        /// wording of the failure text.
        /// </summary>
        private bool isConference;
        #region Constructors

        /// <summary>
        /// ایجاد صفحه وارد کردن شماره تماس
        /// </summary>
        public DialPadPage(MainPage parent)
        {
            try
            {
                // The designer layout must exist before the localized texts and event hookups
                // below touch its controls.
                InitializeComponent();

                //هدر
                this.button_DailButton.Text = Program.Lang("KeyWord_Dial");
                this.HDR_PageTitleLabel.Text = Program.Lang("KeyWord_DialPageTitle");
                this.LDR_LoadingIcon.Text = Program.Lang("KeyWord_PleaseWait");

                HDR_PageTitleLabel.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                this.Dock = System.Windows.Forms.DockStyle.Fill;
                this.parent = parent;
                comboBox_dialBox.TextChanged += ComboBox_dialBox_TextChanged;
                comboBox_dialBox.TextAlign = HorizontalAlignment.Left;
                //set parent
                Program.vidyoClientAPI.dialPadPage = this;
                Program.userCall.G = this;
                // Choosing an item from the dropdown dials at once, through the same path as the
                // Dial button.
                comboBox_dialBox.SelectedIndexChanged += ComboBox_dialBox_SelectedIndexChanged;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        private void Button_Number_Click(object sender, EventArgs e)
        {
            try
            {
                var dialBox = this.comboBox_dialBox;
                // Takes the character at index 7 of the control name, so "button_5" appends "5".
                // This holds only for button_0 to button_9, which is why the star and http buttons
                // have their own handlers.
                dialBox.Text = dialBox.Text + ((Control)sender).Name.Substring(7, 1);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        private void Button_DailButton_Click(object sender, EventArgs e)
        {
            DailProcess();
        }

        private void DailProcess()
        {
            try
            {
                // While a call is calling, joining or active, dialing is ignored, and the header
                // and spinner are left as they are.
                if (CacheManager.GetConferenceStatus() == ConferenceStatus.Calling || CacheManager.GetConferenceStatus() == ConferenceStatus.Joining || CacheManager.GetConferenceStatus() == ConferenceStatus.Active)
                {
                    return;
                }

                this.HDR_PageTitleLabel.Visible = false;
                this.LDR_LoadingIcon.Visible = true;

                // Three outcomes: with no separator, a user search. With a separator and a Latin
                // letter, a private chat. With a separator and no letters, a direct call on the
                // raw text.
                string dialKey = this.comboBox_dialBox.Text;

                if (!dialKey.Contains(StaticResources.KeyWord_Separator))
                {
                    this.LDR_LoadingIcon.Text = Program.Lang("KeyWord_PleaseWait");

                    // Text with a Latin letter, or longer than four characters, is searched as
                    // typed. For example "ali" and "12345" go through unchanged, while "42"
                    // becomes "042".
                    if (this.IsTranslateToOther(dialKey) || dialKey.Length > 4)//جستجوی اسمی روی همه فیلد ها
                        MinolorClient.SearchUser.GetUserByMixSearch(Program.client, dialKey, SearchUser_Completed, 0, true, false);
                    else
                        MinolorClient.SearchUser.GetUserByMixSearch(Program.client, ExtensionPrefix.ToString() + dialKey, SearchUser_Completed, 0, true, false);
                }
                else if (this.IsTranslateToOther(dialKey))
                {
                    this.LDR_LoadingIcon.Text = Program.Lang("KeyWord_Sending");
                    // parts[0] and parts[1] are the text before and after the first separator,
                    // passed to SendPrivateChat as its two arguments.
                    string[] parts = this.comboBox_dialBox.Text.Split(new char[] { StaticResources.KeyWord_SeparatorChar });
                    Program.vidyoClientAPI.SendPrivateChat(parts[0], parts[1]);
                }
                else
                {
                    this.LDR_LoadingIcon.Text = Program.Lang("KeyWord_PleaseWait");
                    // Marks the cached conference state as a calling direct call before Call runs;
                    // the guard at the top then blocks any new dial.
                    Program.vidyoClientAPI.isDirectCall = true;
                    CacheManager.SetConferenceStatus(ConferenceStatus.Calling);
                    MinolorClient.UserCall.CallSource = dialKey;
                    MinolorClient.UserCall.IsConfrenceCall = false;
                    CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.DirectCall);
                    Program.userCall.Call();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Returns true as soon as any ASCII Latin letter a–z or A–Z is found. Digits, symbols and
        /// non-Latin letters all give false, and an empty string gives false.
        /// </summary>
        private bool IsTranslateToOther(string convertName)
        {
            string name = convertName;
            for (int i = 0; i < name.Length; i += 1)
            {
                char ch = name[i];
                if ((ch >= 'a' && ch <= 'z')
                    || (ch >= 'A' && ch <= 'Z'))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Search callback. It reads the box text again rather than the searched key, so for typed
        /// "12" it compares against "12", not "012".
        /// </summary>
        private void SearchUser_Completed(List<MinolorClient.VidyoPortalUserService.Entity> entites, TimeSpan timeSpan)
        {
            try
            {
                var user = Program.myEntity;
                string name = this.comboBox_dialBox.Text;
                if (entites != null && entites.Count > 0)
                {
                    // A call starts only with exactly one result that matches by extension, by
                    // display name, or by the user's first two extension characters plus the typed
                    // text. With user extension "4512" and typed "12", "45" + "12" matches a
                    // result whose extension is "4512".
                    if (entites.Count == 1 && (entites[0].extension == name || (entites[0].extension == user.extension.Remove(ExtensionPrefixLength) + name || entites[0].displayName == name)))
                    {
                        CacheManager.SetConferenceStatus(ConferenceStatus.Calling);
                        // The call goes to the entity's name field, not to the typed text.
                        MinolorClient.UserCall.CallSource = entites[0].name;
                        MinolorClient.UserCall.IsConfrenceCall = false;
                        CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.DirectCall);
                        Program.userCall.Call();
                    }
                    else
                    {
                        // Several results, or one result that does not match, only show a message
                        // and place no call.
                        MessageForm.ShowMessage(Program.Lang("KeyWord_SearchResult"));
                    }
                }
                else
                {
                    // With no results, or null, the typed text itself is called as the source.
                    CacheManager.SetConferenceStatus(ConferenceStatus.Calling);
                    MinolorClient.UserCall.CallSource = name;
                    MinolorClient.UserCall.IsConfrenceCall = false;
                    CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.DirectCall);
                    Program.userCall.Call();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        private void Button_Stare_Click(object sender, EventArgs e)
        {
            try
            {
                var dialBox = this.comboBox_dialBox;
                dialBox.Text = dialBox.Text + StaticResources.KeyWord_Expresion;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        private void Button_Http_Click(object sender, EventArgs e)
        {
            try
            {
                var dialBox = this.comboBox_dialBox;
                dialBox.Text = dialBox.Text + StaticResources.KeyWord_HttpExpresion;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }
        #endregion

        public void CallResult(MinolorClient.UserCall.UserCallResult result)
        {
            try
            {
                // The spinner is hidden for every result, but only Failed changes the title, to
                // red text in the conference or direct-call wording.
                this.LDR_LoadingIcon.Visible = false;
                switch (result)
                {
                    case MinolorClient.UserCall.UserCallResult.Failed:
                        {
                            this.HDR_PageTitleLabel.Visible = true;
                            this.HDR_PageTitleLabel.ForeColor = Color.Red;
                            this.HDR_PageTitleLabel.Text = isConference ? Program.Lang("KeyWord_CallFailedConference") : Program.Lang("KeyWord_CallFailed");
                            break;
                        }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        public void BeforeHide()
        {
            try
            {
                this.LDR_LoadingIcon.Visible = false;
                this.HDR_PageTitleLabel.Visible = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        public void AfterShow()
        {
            try
            {
                // Clears any status colour the parent set while another page was shown.
                parent.status.BackColor = Color.Empty;

                this.comboBox_dialBox.Focus();

                if (!this.HDR_PageTitleLabel.Visible)
                {
                    this.HDR_PageTitleLabel.Visible = true;
                }
                // A non-empty box keeps whatever title text is already showing, including failure
                // text.
                if (string.IsNullOrEmpty(comboBox_dialBox.Text))
                    this.HDR_PageTitleLabel.Text = Program.Lang("KeyWord_DialPageTitle");
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Called when a call or join attempt is given up: the page returns to its title.
        /// </summary>
        public void BackButtonClick()
        {
            BeforeHide();
        }

        /// <summary>
        /// Picks the conference or the direct-call wording of the failure text.
        /// </summary>
        public void SetInConference(bool inConference)
        {
            isConference = inConference;
        }

        /// <summary>
        /// Turns the Dial button and the input box on or off together; the keypad buttons stay
        /// clickable.
        /// </summary>
        public void CanDial(bool enable)
        {
            button_DailButton.Enabled = enable;
            this.comboBox_dialBox.Enabled = enable;
        }

        public void CallEnding()
        {
            // Unknown, Ended, Ending and Active clear the header. Any other status, such as
            // Calling or Joining, shows the red failure text. Both updates go through
            // Program.Invoke against this control.
            if (CacheManager.GetConferenceStatus() == ConferenceStatus.Unkown || CacheManager.GetConferenceStatus() == ConferenceStatus.Ended || CacheManager.GetConferenceStatus() == ConferenceStatus.Ending || CacheManager.GetConferenceStatus() == ConferenceStatus.Active)
            {
                Program.Invoke(this, new MethodInvoker(OnlineChange));
                return;
            }
            Program.Invoke(this, new MethodInvoker(OfflineChange));
        }

        /// <summary>
        /// Editing the number clears a red failure text back to the page title.
        /// </summary>
        private void ComboBox_dialBox_TextChanged(object sender, EventArgs e)
        {
            if (this.HDR_PageTitleLabel.ForeColor == Color.Red)
            {
                this.HDR_PageTitleLabel.ForeColor = Color.Black;
                this.HDR_PageTitleLabel.Text = Program.Lang("KeyWord_DialPageTitle");
            }
        }

        /// <summary>
        /// Fires on a dropdown choice, and also on any other change of the selected index.
        /// </summary>
        private void ComboBox_dialBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DailProcess();
        }

        /// <summary>
        /// This handler is attached to the page's own KeyDown, so it runs only when the page
        /// receives the key event.
        /// </summary>
        private void DialPadPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.DailProcess();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Designer layout: a 7-column by 14-row table. The columns are 10/25/2.5/25/2.5/25/10
        /// percent, so each 25% keypad column is 75 of the 300 pixels, a 69-pixel button plus
        /// 3-pixel margins. The absolute rows add up to 180 of 520 pixels, which leaves 85 for each
        /// of the four 25% rows and fits the 79-pixel buttons with their margins. The keypad is in
        /// columns 1, 3 and 5 on rows 4, 6, 8 and 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.HDR_PageTitleLabel = new System.Windows.Forms.Label();
            this.LDR_LoadingIcon = new Minolor.Controls.LoadingIcon();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button_1 = new CustomPictureBox();
            this.button_2 = new CustomPictureBox();
            this.comboBox_dialBox = new Minolor.Controls.CustomComboBox();
            this.button_DailButton = new CustomTextButton();
            this.button_3 = new CustomPictureBox();
            this.button_4 = new CustomPictureBox();
            this.button_Http = new CustomPictureBox();
            this.button_5 = new CustomPictureBox();
            this.button_6 = new CustomPictureBox();
            this.button_7 = new CustomPictureBox();
            this.button_Stare = new CustomPictureBox();
            this.button_8 = new CustomPictureBox();
            this.button_9 = new CustomPictureBox();
            this.button_0 = new CustomPictureBox();
            this.panel_HeaderPanel = new System.Windows.Forms.Panel();
            this.HDR_HeaderPnl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.button_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_Http)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_Stare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_0)).BeginInit();
            this.panel_HeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // HDR_PageTitleLabel
            // 
            this.HDR_PageTitleLabel.Font = new System.Drawing.Font(StaticResources.Updater.NACCRemote, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(178)));
            this.HDR_PageTitleLabel.ForeColor = System.Drawing.Color.Black;
            this.HDR_PageTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.HDR_PageTitleLabel.Name = "HDR_PageTitleLabel";
            this.HDR_PageTitleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HDR_PageTitleLabel.Size = new System.Drawing.Size(260, 40);
            this.HDR_PageTitleLabel.TabIndex = 0;
            this.HDR_PageTitleLabel.Text = StaticResources.KeyWord_DialPageTitleText;
            this.HDR_PageTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LDR_LoadingIcon
            // 
            this.LDR_LoadingIcon.BackColor = System.Drawing.Color.Transparent;
            this.LDR_LoadingIcon.Dock = System.Windows.Forms.DockStyle.Right;
            this.LDR_LoadingIcon.IsSpinning = true;
            this.LDR_LoadingIcon.Location = new System.Drawing.Point(260, 0);
            this.LDR_LoadingIcon.Margin = new System.Windows.Forms.Padding(0);
            this.LDR_LoadingIcon.Name = "LDR_LoadingIcon";
            this.LDR_LoadingIcon.Size = new System.Drawing.Size(40, 40);
            this.LDR_LoadingIcon.TabIndex = 1;
            this.LDR_LoadingIcon.Text = StaticResources.KeyWord_LoadingIconText;
            this.LDR_LoadingIcon.TextColor = System.Drawing.Color.Black;
            this.LDR_LoadingIcon.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.button_1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.button_2, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_dialBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.button_DailButton, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.button_3, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.button_4, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.button_Http, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.button_5, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.button_6, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.button_7, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.button_Stare, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.button_8, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.button_9, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.button_0, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel_HeaderPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.HDR_HeaderPnl, 0, 13);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 520);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // button_1
            // 
            this.button_1.BackColor = System.Drawing.Color.Transparent;
            this.button_1.BorderColor = System.Drawing.Color.Empty;
            this.button_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_1.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_1.HoverImage = Resources.dial_1_hover;
            this.button_1.Image = Resources.dial_1;
            this.button_1.Location = new System.Drawing.Point(33, 103);
            this.button_1.Margin = new System.Windows.Forms.Padding(3);
            this.button_1.Name = "button_1";
            this.button_1.Size = new System.Drawing.Size(69, 79);
            this.button_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_1.TabIndex = 2;
            this.button_1.TabStop = false;
            this.button_1.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_2
            // 
            this.button_2.BackColor = System.Drawing.Color.Transparent;
            this.button_2.BorderColor = System.Drawing.Color.Empty;
            this.button_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_2.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_2.HoverImage = Resources.dial_2_hover;
            this.button_2.Image = Resources.dial_2;
            this.button_2.Location = new System.Drawing.Point(115, 103);
            this.button_2.Margin = new System.Windows.Forms.Padding(3);
            this.button_2.Name = "button_2";
            this.button_2.Size = new System.Drawing.Size(69, 79);
            this.button_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_2.TabIndex = 3;
            this.button_2.TabStop = false;
            this.button_2.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // comboBox_dialBox
            // 
            this.comboBox_dialBox.ArrowColor = System.Drawing.Color.Empty;
            this.comboBox_dialBox.BorderColor = System.Drawing.Color.Empty;
            this.comboBox_dialBox.ItemBackColor = Properties.Settings.Default.HighlightColor;
            this.comboBox_dialBox.TextBackColor = System.Drawing.Color.Transparent;
            this.comboBox_dialBox.MaxDropDownItems = 8;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBox_dialBox, 5);
            this.comboBox_dialBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_dialBox.Font = new System.Drawing.Font(StaticResources.Updater.NACCRemote, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(178)));
            this.comboBox_dialBox.ForeColor = Properties.Settings.Default.TextColor;
            this.comboBox_dialBox.Location = new System.Drawing.Point(30, 55);
            this.comboBox_dialBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.comboBox_dialBox.ShowScrollbars = false;
            this.comboBox_dialBox.Name = "comboBox_dialBox";
            this.comboBox_dialBox.Padding = System.Windows.Forms.Padding.Empty;
            this.comboBox_dialBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBox_dialBox.ItemHeight = 24;
            this.comboBox_dialBox.Size = new System.Drawing.Size(240, 30);
            this.comboBox_dialBox.TabIndex = 1;
            this.comboBox_dialBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox_dialBox.WordWrap = false;
            // 
            // button_DailButton
            // 
            this.button_DailButton.BackColor = System.Drawing.Color.Transparent;
            this.button_DailButton.BorderColor = System.Drawing.Color.Empty;
            this.button_DailButton.HoverBackgroundImage = Resources.dial_button_hover;
            this.button_DailButton.BackgroundImage = Resources.dial_button;
            this.button_DailButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.SetColumnSpan(this.button_DailButton, 5);
            this.button_DailButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_DailButton.FlatAppearance.BorderSize = 0;
            this.button_DailButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button_DailButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button_DailButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_DailButton.ForeColor = System.Drawing.Color.White;
            this.button_DailButton.Location = new System.Drawing.Point(33, 468);
            this.button_DailButton.Margin = new System.Windows.Forms.Padding(3);
            this.button_DailButton.Name = "button_DailButton";
            this.button_DailButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_DailButton.Size = new System.Drawing.Size(234, 39);
            this.button_DailButton.TabIndex = 14;
            this.button_DailButton.Text = StaticResources.KeyWord_DialButtonText;
            this.button_DailButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_DailButton.UseVisualStyleBackColor = false;
            this.button_DailButton.Click += new System.EventHandler(this.Button_DailButton_Click);
            // 
            // button_3
            // 
            this.button_3.BackColor = System.Drawing.Color.Transparent;
            this.button_3.BorderColor = System.Drawing.Color.Empty;
            this.button_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_3.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_3.HoverImage = Resources.dial_3_hover;
            this.button_3.Image = Resources.dial_3;
            this.button_3.Location = new System.Drawing.Point(198, 103);
            this.button_3.Margin = new System.Windows.Forms.Padding(3);
            this.button_3.Name = "button_3";
            this.button_3.Size = new System.Drawing.Size(69, 79);
            this.button_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_3.TabIndex = 4;
            this.button_3.TabStop = false;
            this.button_3.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_4
            // 
            this.button_4.BackColor = System.Drawing.Color.Transparent;
            this.button_4.BorderColor = System.Drawing.Color.Empty;
            this.button_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_4.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_4.HoverImage = Resources.dial_4_hover;
            this.button_4.Image = Resources.dial_4;
            this.button_4.Location = new System.Drawing.Point(33, 193);
            this.button_4.Margin = new System.Windows.Forms.Padding(3);
            this.button_4.Name = "button_4";
            this.button_4.Size = new System.Drawing.Size(69, 79);
            this.button_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_4.TabIndex = 5;
            this.button_4.TabStop = false;
            this.button_4.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_Http
            // 
            this.button_Http.BackColor = System.Drawing.Color.Transparent;
            this.button_Http.BorderColor = System.Drawing.Color.Empty;
            this.button_Http.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Http.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Http.HoverImage = Resources.dial_http_hover;
            this.button_Http.Image = Resources.dial_http;
            this.button_Http.Location = new System.Drawing.Point(198, 373);
            this.button_Http.Margin = new System.Windows.Forms.Padding(3);
            this.button_Http.Name = "button_Http";
            this.button_Http.Size = new System.Drawing.Size(69, 79);
            this.button_Http.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_Http.TabIndex = 13;
            this.button_Http.TabStop = false;
            this.button_Http.Click += new System.EventHandler(this.Button_Http_Click);
            // 
            // button_5
            // 
            this.button_5.BackColor = System.Drawing.Color.Transparent;
            this.button_5.BorderColor = System.Drawing.Color.Empty;
            this.button_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_5.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_5.HoverImage = Resources.dial_5_hover;
            this.button_5.Image = Resources.dial_5;
            this.button_5.Location = new System.Drawing.Point(115, 193);
            this.button_5.Margin = new System.Windows.Forms.Padding(3);
            this.button_5.Name = "button_5";
            this.button_5.Size = new System.Drawing.Size(69, 79);
            this.button_5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_5.TabIndex = 6;
            this.button_5.TabStop = false;
            this.button_5.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_6
            // 
            this.button_6.BackColor = System.Drawing.Color.Transparent;
            this.button_6.BorderColor = System.Drawing.Color.Empty;
            this.button_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_6.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_6.HoverImage = Resources.dial_6_hover;
            this.button_6.Image = Resources.dial_6;
            this.button_6.Location = new System.Drawing.Point(198, 193);
            this.button_6.Margin = new System.Windows.Forms.Padding(3);
            this.button_6.Name = "button_6";
            this.button_6.Size = new System.Drawing.Size(69, 79);
            this.button_6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_6.TabIndex = 7;
            this.button_6.TabStop = false;
            this.button_6.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_7
            // 
            this.button_7.BackColor = System.Drawing.Color.Transparent;
            this.button_7.BorderColor = System.Drawing.Color.Empty;
            this.button_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_7.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_7.HoverImage = Resources.dial_7_hover;
            this.button_7.Image = Resources.dial_7;
            this.button_7.Location = new System.Drawing.Point(33, 283);
            this.button_7.Margin = new System.Windows.Forms.Padding(3);
            this.button_7.Name = "button_7";
            this.button_7.Size = new System.Drawing.Size(69, 79);
            this.button_7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_7.TabIndex = 8;
            this.button_7.TabStop = false;
            this.button_7.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_Stare
            // 
            this.button_Stare.BackColor = System.Drawing.Color.Transparent;
            this.button_Stare.BorderColor = System.Drawing.Color.Empty;
            this.button_Stare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Stare.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Stare.HoverImage = Resources.dial_stare_hover;
            this.button_Stare.Image = Resources.dial_stare;
            this.button_Stare.Location = new System.Drawing.Point(33, 373);
            this.button_Stare.Margin = new System.Windows.Forms.Padding(3);
            this.button_Stare.Name = "button_Stare";
            this.button_Stare.Size = new System.Drawing.Size(69, 79);
            this.button_Stare.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_Stare.TabIndex = 11;
            this.button_Stare.TabStop = false;
            this.button_Stare.Click += new System.EventHandler(this.Button_Stare_Click);
            // 
            // button_8
            // 
            this.button_8.BackColor = System.Drawing.Color.Transparent;
            this.button_8.BorderColor = System.Drawing.Color.Empty;
            this.button_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_8.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_8.HoverImage = Resources.dial_8_hover;
            this.button_8.Image = Resources.dial_8;
            this.button_8.Location = new System.Drawing.Point(115, 283);
            this.button_8.Margin = new System.Windows.Forms.Padding(3);
            this.button_8.Name = "button_8";
            this.button_8.Size = new System.Drawing.Size(69, 79);
            this.button_8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_8.TabIndex = 9;
            this.button_8.TabStop = false;
            this.button_8.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_9
            // 
            this.button_9.BackColor = System.Drawing.Color.Transparent;
            this.button_9.BorderColor = System.Drawing.Color.Empty;
            this.button_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_9.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_9.HoverImage = Resources.dial_9_hover;
            this.button_9.Image = Resources.dial_9;
            this.button_9.Location = new System.Drawing.Point(198, 283);
            this.button_9.Margin = new System.Windows.Forms.Padding(3);
            this.button_9.Name = "button_9";
            this.button_9.Size = new System.Drawing.Size(69, 79);
            this.button_9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_9.TabIndex = 10;
            this.button_9.TabStop = false;
            this.button_9.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // button_0
            // 
            this.button_0.BackColor = System.Drawing.Color.Transparent;
            this.button_0.BorderColor = System.Drawing.Color.Empty;
            this.button_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_0.Font = new System.Drawing.Font(StaticResources.KeyWord_KeypadFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_0.HoverImage = Resources.dial_0_hover;
            this.button_0.Image = Resources.dial_0;
            this.button_0.Location = new System.Drawing.Point(115, 373);
            this.button_0.Margin = new System.Windows.Forms.Padding(3);
            this.button_0.Name = "button_0";
            this.button_0.Size = new System.Drawing.Size(69, 79);
            this.button_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_0.TabIndex = 12;
            this.button_0.TabStop = false;
            this.button_0.Click += new System.EventHandler(this.Button_Number_Click);
            // 
            // panel_HeaderPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_HeaderPanel, 7);
            this.panel_HeaderPanel.Controls.Add(this.HDR_PageTitleLabel);
            this.panel_HeaderPanel.Controls.Add(this.LDR_LoadingIcon);
            this.panel_HeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.panel_HeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.panel_HeaderPanel.Name = "panel_HeaderPanel";
            this.panel_HeaderPanel.Size = new System.Drawing.Size(300, 40);
            this.panel_HeaderPanel.TabIndex = 15;
            // 
            // HDR_HeaderPnl
            // 
            this.HDR_HeaderPnl.BackColor = Properties.Settings.Default.HighlightColor;
            this.tableLayoutPanel1.SetColumnSpan(this.HDR_HeaderPnl, 7);
            this.HDR_HeaderPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HDR_HeaderPnl.Location = new System.Drawing.Point(0, 510);
            this.HDR_HeaderPnl.Margin = new System.Windows.Forms.Padding(0);
            this.HDR_HeaderPnl.Name = "HDR_HeaderPnl";
            this.HDR_HeaderPnl.Size = new System.Drawing.Size(300, 10);
            this.HDR_HeaderPnl.TabIndex = 16;
            // 
            // DialPadPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font(StaticResources.Updater.NACCRemote, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DialPadPage";
            this.Size = new System.Drawing.Size(300, 520);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DialPadPage_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.button_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_Http)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_Stare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_0)).EndInit();
            this.panel_HeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// تداخل در زمان وضعیت آنلاین
        /// </summary>
        private void OnlineChange()
        {
            // Hides both the spinner and the title and empties the title text.
            this.LDR_LoadingIcon.Visible = false;
            this.HDR_PageTitleLabel.Visible = false;
            this.HDR_PageTitleLabel.Text = string.Empty;
        }

        /// <summary>
        /// تداخل در زمان وضعیت آفلاین
        /// </summary>
        private void OfflineChange()
        {
            // The colour set here stays red until the box text changes, which resets it to black.
            this.LDR_LoadingIcon.Visible = false;
            this.HDR_PageTitleLabel.Visible = true;
            this.HDR_PageTitleLabel.ForeColor = Color.Red;
            this.HDR_PageTitleLabel.Text = isConference ? Program.Lang("KeyWord_CallFailedConference") : Program.Lang("KeyWord_CallFailed");
        }

        /// <summary>
        /// Designer-created controls, assigned in InitializeComponent. The digit buttons' Name
        /// values must stay "button_" plus one digit for Button_Number_Click.
        /// </summary>
        private System.Windows.Forms.Label HDR_PageTitleLabel;
        private Minolor.Controls.LoadingIcon LDR_LoadingIcon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CustomTextButton button_DailButton;
        private System.Windows.Forms.Panel panel_HeaderPanel;
        private Minolor.Controls.CustomComboBox comboBox_dialBox;
        private System.Windows.Forms.Panel HDR_HeaderPnl;
        private CustomPictureBox button_1;
        private CustomPictureBox button_2;
        private CustomPictureBox button_3;
        private CustomPictureBox button_4;
        private CustomPictureBox button_5;
        private CustomPictureBox button_6;
        private CustomPictureBox button_7;
        private CustomPictureBox button_8;
        private CustomPictureBox button_9;
        private CustomPictureBox button_0;
        private CustomPictureBox button_Http;
        private CustomPictureBox button_Stare;
        /// <summary>
        /// مولفه طراحی
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
