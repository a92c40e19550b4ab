/*
 * Shows the client's options on a settings page hosted by a parent form, and saves them. The
 * constructor localizes the captions, fills the image-source list and selects the stored source.
 * The Load handler then copies the engine configuration, the Global display flags and the stored
 * auto-join value into the checkboxes. Apply writes these choices to the option manager, the
 * per-user Run registry key, the client API and the config file (through Program.WriteConfigFile),
 * and may replace the public room search URL from options.xml. It then closes the parent form, as
 * Cancel does. Each handler passes exceptions to Program's handlers instead of letting them
 * escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Win32;

using Minolor.Business;
using Minolor.Business.Options;
using Minolor.Infrastructure;

using VidyoClient.Net;
using VidyoClient.Net.Structures;

namespace Minolor
{
	public partial class OptionsSettingsPage : UserControl
	{
		/// <summary>
		/// Created once per page. Each Apply fills in the four checkbox flags and then sends it to
		/// the client API.
		/// </summary>
		private VidyoClientRequestConfiguration m_vidyoClientRequestConfiguration = new VidyoClientRequestConfiguration();
        /// <summary>
        /// Holds the image source and the auto-join value: read when the page is built or loaded,
        /// written on Apply.
        /// </summary>
        private readonly Minolor.Business.Options.OptionManager opt;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.PictureBox pictureBoxConference;
		private System.Windows.Forms.PictureBox pictureBoxEntryTone;
		private System.Windows.Forms.PictureBox pictureBoxAutoAnswer;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.CheckBox checkBoxShowConfParticipantName;
		private System.Windows.Forms.CheckBox checkBoxEntryTone;
		private System.Windows.Forms.CheckBox checkBoxAutoAnswer;
		private System.Windows.Forms.CheckBox checkBoxAutostart;
		private System.Windows.Forms.Label labelShowConfParticipantNameDescription;
		private System.Windows.Forms.Label labelEntryToneDescription;
		private System.Windows.Forms.Label labelAutoAnswerDescription;
		private System.Windows.Forms.Label labelAutostartDescription;
		private System.Windows.Forms.PictureBox pictureBoxGeneral;
		private System.Windows.Forms.Label labelGeneral;
		private System.Windows.Forms.PictureBox pictureBoxNetworkQuality;
		private System.Windows.Forms.Label labelShowNetworkQualityInfoDescription;
		private System.Windows.Forms.CheckBox checkBoxShowNetworkQualityInfo;
		private System.Windows.Forms.CheckBox checkBoxShowWebcamLabels;
		private System.Windows.Forms.Label labelShowWebcamLabelsDescription;
		private System.Windows.Forms.PictureBox pictureBoxWebcamLabels;
		private System.Windows.Forms.CheckBox checkBoxMailTo;
		private System.Windows.Forms.ComboBox comboBoxImageSource;
		private System.Windows.Forms.Label labelMailToDescription;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
		private System.Windows.Forms.Panel panelSeparatorTop;
		private GreenButton buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panelSeparatorBottom;
		private System.Windows.Forms.CheckBox checkBoxAutoJoin;

		#region Constructors

		/// <summary>
		/// If any step throws, the steps after it are skipped and the exception goes to
		/// Program.HandleException, so the page can show partly localized text. Each description
		/// string gets Application.ProductName in its {0} placeholder.
		/// </summary>
		public OptionsSettingsPage()
		{
			try
			{
				InitializeComponent();

                opt = new OptionManager();

				checkBoxShowWebcamLabels.Text = Program.Lang("str_opt_check_ShowWebcamLabels");
				labelShowWebcamLabelsDescription.Text = String.Format(Program.Lang("str_opt_description_ShowWebcamLabels"), Application.ProductName);
				checkBoxShowNetworkQualityInfo.Text = Program.Lang("str_opt_check_ShowNetworkQualityInfo");
				labelShowNetworkQualityInfoDescription.Text = String.Format(Program.Lang("str_opt_description_ShowNetworkQualityInfo"), Application.ProductName);
				checkBoxShowConfParticipantName.Text = Program.Lang("str_opt_check_ShowConfParticipantName");
				checkBoxEntryTone.Text =		Program.Lang("str_opt_check_EntryTone");
				checkBoxAutoAnswer.Text =		Program.Lang("str_opt_check_AutoAnswer");
				checkBoxAutostart.Text =		Program.Lang("str_opt_check_Autostart");
				labelShowConfParticipantNameDescription.Text = String.Format(Program.Lang("str_opt_description_ShowConfParticipantName"), Application.ProductName);
				labelEntryToneDescription.Text = String.Format(Program.Lang("str_opt_description_EntryTone"), Application.ProductName);
				labelAutoAnswerDescription.Text = String.Format(Program.Lang("str_opt_description_AutoAnswer"), Application.ProductName);
				labelAutostartDescription.Text = String.Format(Program.Lang("str_opt_description_Autostart"), Application.ProductName);
				labelGeneral.Text =				Program.Lang("str_opt_label_General");
				buttonApply.Text =				Program.Lang("str_but_Apply");
				buttonCancel.Text =				Program.Lang("str_but_Cancel");
				labelMailToDescription.Text =	String.Format(Program.Lang("str_opt_description_MailTo"), Application.ProductName);
				checkBoxMailTo.Text =			Program.Lang("str_opt_check_MailTo");

                // The button strip sets RightToLeft.No explicitly in the designer, so Apply and
                // Cancel keep their column order in right-to-left languages.
                this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;

                // Adds every second integer from IST_DISABLED up to IST_VIDEOMIXER as boxed ints.
                // For example, bounds 0 and 4 would give the items 0, 2 and 4.
                for (int i = (int)ImageSourceType.IST_DISABLED; i <= (int)ImageSourceType.IST_VIDEOMIXER; i += 2)
                    comboBoxImageSource.Items.Add(i);

                int index = Convert.ToInt32(opt.Read(Options.IMAGE_SOURCE));
                // The items are boxed ints, so the stored value is matched by integer equality. A
                // stored value that is not in the list selects nothing.
                comboBoxImageSource.SelectedItem = index;

                // Selects the first designer item, "English". Apply compares this text with the
                // language attribute in options.xml.
                comboBoxLanguage.SelectedIndex = 0;

			}
			catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(); }
			catch (System.Exception ex) { Program.HandleException(ex); }
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Writes nothing, so any changes made on the page are dropped when the form closes.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
                this.ParentForm.Close();
			}
			catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(); }
			catch (System.Exception ex) { Program.HandleException(ex); }
		}

		private void buttonApply_Click(object sender, EventArgs args)
		{
			try
			{
                // Apply UI settings
                opt.Set(Options.IMAGE_SOURCE, comboBoxImageSource.SelectedItem.ToString());

                // Stored as "True" or "False", which is the format the Load handler compares
                // against bool.TrueString.
                bool autoJoin = checkBoxAutoJoin.Checked;
                opt.Set(Options.AUTO_JOIN, autoJoin.ToString());

                uint autoStart = checkBoxAutostart.Checked ? (uint)1 : (uint)0;

                //Autostart
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                // Adds or removes a value named after the product under the per-user Run key.
                // Passing false to DeleteValue means an absent value is ignored instead of raising
                // an error.
                if (checkBoxAutostart.Checked)
                    key.SetValue(Application.ProductName, Application.ExecutablePath);
                else
                    key.DeleteValue(Application.ProductName, false);

                // The client API receives 1 for a checked box and 0 for an unchecked one.
                m_vidyoClientRequestConfiguration.enableAutoStart = autoStart;
                m_vidyoClientRequestConfiguration.enableAutoAnswer = (uint)(checkBoxAutoAnswer.Checked ? 1 : 0);
                m_vidyoClientRequestConfiguration.enableEntryTone = (uint)(checkBoxEntryTone.Checked ? 1 : 0);
                m_vidyoClientRequestConfiguration.enableShowConfParticipantName = (uint)(checkBoxShowConfParticipantName.Checked ? 1 : 0);

                //Vidyo assignment
                uint status = Program.vidyoClientAPI.SetRequestConfiguration(m_vidyoClientRequestConfiguration);

                // find right URL from options.xml file from InstallingDirectory
                string[] xmls = Directory.GetFiles(Program.CurrentDirectory, "options.xml");

                // The pattern has no wildcards and no subdirectories are searched, so only an
                // options.xml in Program.CurrentDirectory is read.
                for (int i = 0; i < xmls.Length; i++)
                {
                string file = xmls[i];
                XmlDocument xml=new XmlDocument();

                xml.Load(file);
                XmlNode node = xml.SelectSingleNode("/Root");

                // The attributes are read by position: the first is the URL and the second is the
                // language. Reordering them in the file swaps the two.
                string lang = Global.DeXmlfy(node.Attributes[1].Value);
                string URL = Global.DeXmlfy(node.Attributes[0].Value);
                // The loop stops at the first file whose language matches. The message is shown
                // only when the URL actually changes.
                if (comboBoxLanguage.SelectedItem.ToString().Equals(lang))
                {
                    if (URL.Equals(Global.PublicRoomSearchTarget))
                        break;
                    Global.PublicRoomSearchTarget = URL;
                    DialogResult result = MessageBox.Show(Program.Lang("str_mess_publicSearchURLIsUpdated"));
                    break;
                }
                }

                // Set UI options if settings was changed.
                Global.ShowWebcamLabels = checkBoxShowWebcamLabels.Checked;
                // The Global flags must be set before WriteConfigFile, which persists them.
                Global.ShowWebcamQualityInfo = checkBoxShowNetworkQualityInfo.Checked;
                Global.MailToLaunch = checkBoxMailTo.Checked;
                Program.WriteConfigFile();

                int imageSource = 0;
                // Turns the selected int back into a number, so item 2 becomes "2" and then 2. If
                // parsing fails, imageSource is 0.
                bool parsed = Int32.TryParse(comboBoxImageSource.SelectedItem.ToString(), out imageSource);
                Program.vidyoClientAPI.SetImageSource(imageSource);

                // Reuses the Cancel handler so the parent form closes after all settings have been
                // applied.
                buttonCancel_Click(null, EventArgs.Empty);
			}
			catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(); }
			catch (System.Exception ex) { Program.HandleException(ex); }
		}

		/// <summary>
		/// Shows the current choices: those of the engine configuration, the display options and
		/// the stored auto-join option.
		/// </summary>
		private void OptionsSettingsPage_Load(object sender, EventArgs e)
		{
			try
			{
                VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                // The engine flags are uints, and only the exact value 1 counts as checked. This
                // overrides the designer's checked defaults for Autostart and Entry tone.
                checkBoxAutostart.Checked = configuration.enableAutoStart == 1;
                checkBoxAutoAnswer.Checked = configuration.enableAutoAnswer == 1;
                checkBoxEntryTone.Checked = configuration.enableEntryTone == 1;
                checkBoxShowConfParticipantName.Checked = configuration.enableShowConfParticipantName == 1;
                checkBoxShowWebcamLabels.Checked = Global.ShowWebcamLabels;
                checkBoxShowNetworkQualityInfo.Checked = Global.ShowWebcamQualityInfo;
                checkBoxMailTo.Checked = Global.MailToLaunch;
                // A missing value converts to an empty string, which leaves the box unchecked and
                // overrides the designer default of checked.
                checkBoxAutoJoin.Checked = Convert.ToString(opt.Read(Options.AUTO_JOIN)) == bool.TrueString;
			}
			catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(); }
			catch (System.Exception ex) { Program.HandleException(ex); }
		}

		//-----------------------------------------------------------------------
        
		#endregion

		#region Class overrides

		//-----------------------------------------------------------------------

		/// <summary>
		/// Dispose resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Lays out a 48-pixel button strip docked at the bottom and a scrolling options panel that
		/// fills the space above it. The strip's rows are 1+8+30+8+1 pixels: the grey separators
		/// sit in the two 1-pixel rows, which span all five columns. The columns are a flexible
		/// spacer, Apply (100), a gap (10), Cancel (100) and a 15-pixel right margin.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelOptions = new System.Windows.Forms.Panel();
			this.checkBoxAutoJoin = new System.Windows.Forms.CheckBox();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.comboBoxImageSource = new System.Windows.Forms.ComboBox();
			this.labelMailToDescription = new System.Windows.Forms.Label();
			this.checkBoxMailTo = new System.Windows.Forms.CheckBox();
			this.checkBoxShowWebcamLabels = new System.Windows.Forms.CheckBox();
			this.labelShowWebcamLabelsDescription = new System.Windows.Forms.Label();
			this.pictureBoxWebcamLabels = new System.Windows.Forms.PictureBox();
			this.checkBoxShowNetworkQualityInfo = new System.Windows.Forms.CheckBox();
			this.pictureBoxNetworkQuality = new System.Windows.Forms.PictureBox();
			this.labelShowNetworkQualityInfoDescription = new System.Windows.Forms.Label();
			this.pictureBoxConference = new System.Windows.Forms.PictureBox();
			this.pictureBoxEntryTone = new System.Windows.Forms.PictureBox();
			this.pictureBoxAutoAnswer = new System.Windows.Forms.PictureBox();
			this.checkBoxShowConfParticipantName = new System.Windows.Forms.CheckBox();
			this.checkBoxEntryTone = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoAnswer = new System.Windows.Forms.CheckBox();
			this.checkBoxAutostart = new System.Windows.Forms.CheckBox();
			this.labelShowConfParticipantNameDescription = new System.Windows.Forms.Label();
			this.labelEntryToneDescription = new System.Windows.Forms.Label();
			this.labelAutoAnswerDescription = new System.Windows.Forms.Label();
			this.labelAutostartDescription = new System.Windows.Forms.Label();
			this.pictureBoxGeneral = new System.Windows.Forms.PictureBox();
			this.labelGeneral = new System.Windows.Forms.Label();
			this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
			this.panelSeparatorTop = new System.Windows.Forms.Panel();
			this.buttonApply = new GreenButton();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelSeparatorBottom = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWebcamLabels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNetworkQuality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConference)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEntryTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAutoAnswer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeneral)).BeginInit();
			this.tableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOptions
			// 
			this.panelOptions.AutoScroll = true;
			this.panelOptions.Controls.Add(this.checkBoxAutoJoin);
			this.panelOptions.Controls.Add(this.comboBoxLanguage);
			this.panelOptions.Controls.Add(this.comboBoxImageSource);
			this.panelOptions.Controls.Add(this.labelMailToDescription);
			this.panelOptions.Controls.Add(this.checkBoxMailTo);
			this.panelOptions.Controls.Add(this.checkBoxShowWebcamLabels);
			this.panelOptions.Controls.Add(this.labelShowWebcamLabelsDescription);
			this.panelOptions.Controls.Add(this.pictureBoxWebcamLabels);
			this.panelOptions.Controls.Add(this.checkBoxShowNetworkQualityInfo);
			this.panelOptions.Controls.Add(this.pictureBoxNetworkQuality);
			this.panelOptions.Controls.Add(this.labelShowNetworkQualityInfoDescription);
			this.panelOptions.Controls.Add(this.pictureBoxConference);
			this.panelOptions.Controls.Add(this.pictureBoxEntryTone);
			this.panelOptions.Controls.Add(this.pictureBoxAutoAnswer);
			this.panelOptions.Controls.Add(this.checkBoxShowConfParticipantName);
			this.panelOptions.Controls.Add(this.checkBoxEntryTone);
			this.panelOptions.Controls.Add(this.checkBoxAutoAnswer);
			this.panelOptions.Controls.Add(this.checkBoxAutostart);
			this.panelOptions.Controls.Add(this.labelShowConfParticipantNameDescription);
			this.panelOptions.Controls.Add(this.labelEntryToneDescription);
			this.panelOptions.Controls.Add(this.labelAutoAnswerDescription);
			this.panelOptions.Controls.Add(this.labelAutostartDescription);
			this.panelOptions.Controls.Add(this.pictureBoxGeneral);
			this.panelOptions.Controls.Add(this.labelGeneral);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(560, 430);
			this.panelOptions.TabIndex = 0;
			// 
			// checkBoxAutoJoin
			// 
			this.checkBoxAutoJoin.Checked = true;
			this.checkBoxAutoJoin.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoJoin.Location = new System.Drawing.Point(40, 340);
			this.checkBoxAutoJoin.Name = "checkBoxAutoJoin";
			this.checkBoxAutoJoin.Size = new System.Drawing.Size(480, 24);
			this.checkBoxAutoJoin.TabIndex = 10;
			this.checkBoxAutoJoin.Text = Program.Lang("str_opt_check_AutoJoin");
			this.checkBoxAutoJoin.UseVisualStyleBackColor = true;
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Items.AddRange(new object[] {
            "English",
            "Persian"});
			this.comboBoxLanguage.Location = new System.Drawing.Point(220, 420);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new System.Drawing.Size(160, 21);
			this.comboBoxLanguage.TabIndex = 14;
			// 
			// comboBoxImageSource
			// 
			this.comboBoxImageSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImageSource.FormattingEnabled = true;
			this.comboBoxImageSource.Location = new System.Drawing.Point(40, 420);
			this.comboBoxImageSource.Name = "comboBoxImageSource";
			this.comboBoxImageSource.Size = new System.Drawing.Size(160, 21);
			this.comboBoxImageSource.TabIndex = 13;
			// 
			// labelMailToDescription
			// 
			this.labelMailToDescription.Location = new System.Drawing.Point(58, 392);
			this.labelMailToDescription.Name = "labelMailToDescription";
			this.labelMailToDescription.Size = new System.Drawing.Size(460, 20);
			this.labelMailToDescription.TabIndex = 12;
			this.labelMailToDescription.Text = "labelMailToDescription";
			// 
			// checkBoxMailTo
			// 
			this.checkBoxMailTo.Location = new System.Drawing.Point(40, 370);
			this.checkBoxMailTo.Name = "checkBoxMailTo";
			this.checkBoxMailTo.Size = new System.Drawing.Size(480, 24);
			this.checkBoxMailTo.TabIndex = 11;
			this.checkBoxMailTo.Text = "checkBoxMailTo";
			this.checkBoxMailTo.UseVisualStyleBackColor = true;
			// 
			// checkBoxShowWebcamLabels
			// 
			this.checkBoxShowWebcamLabels.Location = new System.Drawing.Point(40, 40);
			this.checkBoxShowWebcamLabels.Name = "checkBoxShowWebcamLabels";
			this.checkBoxShowWebcamLabels.Size = new System.Drawing.Size(480, 24);
			this.checkBoxShowWebcamLabels.TabIndex = 1;
			this.checkBoxShowWebcamLabels.Text = "checkBoxShowWebcamLabels";
			this.checkBoxShowWebcamLabels.UseVisualStyleBackColor = true;
			// 
			// labelShowWebcamLabelsDescription
			// 
			this.labelShowWebcamLabelsDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelShowWebcamLabelsDescription.Location = new System.Drawing.Point(58, 62);
			this.labelShowWebcamLabelsDescription.Name = "labelShowWebcamLabelsDescription";
			this.labelShowWebcamLabelsDescription.Size = new System.Drawing.Size(460, 20);
			this.labelShowWebcamLabelsDescription.TabIndex = 2;
			this.labelShowWebcamLabelsDescription.Text = "labelShowWebcamLabelsDescription";
			// 
			// pictureBoxWebcamLabels
			// 
			this.pictureBoxWebcamLabels.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxWebcamLabels.Image = Properties.Resources.bullet;
			this.pictureBoxWebcamLabels.Location = new System.Drawing.Point(15, 42);
			this.pictureBoxWebcamLabels.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.pictureBoxWebcamLabels.Name = "pictureBoxWebcamLabels";
			this.pictureBoxWebcamLabels.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxWebcamLabels.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxWebcamLabels.TabIndex = 15;
			this.pictureBoxWebcamLabels.TabStop = false;
			// 
			// checkBoxShowNetworkQualityInfo
			// 
			this.checkBoxShowNetworkQualityInfo.Location = new System.Drawing.Point(40, 90);
			this.checkBoxShowNetworkQualityInfo.Name = "checkBoxShowNetworkQualityInfo";
			this.checkBoxShowNetworkQualityInfo.Size = new System.Drawing.Size(480, 24);
			this.checkBoxShowNetworkQualityInfo.TabIndex = 3;
			this.checkBoxShowNetworkQualityInfo.Text = "checkBoxShowNetworkQualityInfo";
			this.checkBoxShowNetworkQualityInfo.UseVisualStyleBackColor = true;
			// 
			// pictureBoxNetworkQuality
			// 
			this.pictureBoxNetworkQuality.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxNetworkQuality.Image = Properties.Resources.bullet;
			this.pictureBoxNetworkQuality.Location = new System.Drawing.Point(15, 92);
			this.pictureBoxNetworkQuality.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.pictureBoxNetworkQuality.Name = "pictureBoxNetworkQuality";
			this.pictureBoxNetworkQuality.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxNetworkQuality.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxNetworkQuality.TabIndex = 16;
			this.pictureBoxNetworkQuality.TabStop = false;
			// 
			// labelShowNetworkQualityInfoDescription
			// 
			this.labelShowNetworkQualityInfoDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelShowNetworkQualityInfoDescription.Location = new System.Drawing.Point(58, 112);
			this.labelShowNetworkQualityInfoDescription.Name = "labelShowNetworkQualityInfoDescription";
			this.labelShowNetworkQualityInfoDescription.Size = new System.Drawing.Size(460, 20);
			this.labelShowNetworkQualityInfoDescription.TabIndex = 4;
			this.labelShowNetworkQualityInfoDescription.Text = "labelShowNetworkQualityInfoDescription";
			// 
			// pictureBoxConference
			// 
			this.pictureBoxConference.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxConference.Image = Properties.Resources.bullet;
			this.pictureBoxConference.Location = new System.Drawing.Point(15, 142);
			this.pictureBoxConference.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.pictureBoxConference.Name = "pictureBoxConference";
			this.pictureBoxConference.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxConference.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxConference.TabIndex = 17;
			this.pictureBoxConference.TabStop = false;
			// 
			// pictureBoxEntryTone
			// 
			this.pictureBoxEntryTone.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxEntryTone.Image = Properties.Resources.bullet;
			this.pictureBoxEntryTone.Location = new System.Drawing.Point(15, 192);
			this.pictureBoxEntryTone.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.pictureBoxEntryTone.Name = "pictureBoxEntryTone";
			this.pictureBoxEntryTone.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxEntryTone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxEntryTone.TabIndex = 18;
			this.pictureBoxEntryTone.TabStop = false;
			// 
			// pictureBoxAutoAnswer
			// 
			this.pictureBoxAutoAnswer.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxAutoAnswer.Image = Properties.Resources.bullet;
			this.pictureBoxAutoAnswer.Location = new System.Drawing.Point(15, 242);
			this.pictureBoxAutoAnswer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.pictureBoxAutoAnswer.Name = "pictureBoxAutoAnswer";
			this.pictureBoxAutoAnswer.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxAutoAnswer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxAutoAnswer.TabIndex = 19;
			this.pictureBoxAutoAnswer.TabStop = false;
			// 
			// checkBoxShowConfParticipantName
			// 
			this.checkBoxShowConfParticipantName.Location = new System.Drawing.Point(40, 140);
			this.checkBoxShowConfParticipantName.Name = "checkBoxShowConfParticipantName";
			this.checkBoxShowConfParticipantName.Size = new System.Drawing.Size(480, 24);
			this.checkBoxShowConfParticipantName.TabIndex = 5;
			this.checkBoxShowConfParticipantName.Text = "checkBoxShowConfParticipantName";
			this.checkBoxShowConfParticipantName.UseVisualStyleBackColor = true;
			// 
			// checkBoxEntryTone
			// 
			this.checkBoxEntryTone.Checked = true;
			this.checkBoxEntryTone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEntryTone.Location = new System.Drawing.Point(40, 190);
			this.checkBoxEntryTone.Name = "checkBoxEntryTone";
			this.checkBoxEntryTone.Size = new System.Drawing.Size(480, 24);
			this.checkBoxEntryTone.TabIndex = 6;
			this.checkBoxEntryTone.Text = "checkBoxEntryTone";
			this.checkBoxEntryTone.UseVisualStyleBackColor = true;
			// 
			// checkBoxAutoAnswer
			// 
			this.checkBoxAutoAnswer.Location = new System.Drawing.Point(40, 240);
			this.checkBoxAutoAnswer.Margin = new System.Windows.Forms.Padding(3);
			this.checkBoxAutoAnswer.Name = "checkBoxAutoAnswer";
			this.checkBoxAutoAnswer.Size = new System.Drawing.Size(480, 24);
			this.checkBoxAutoAnswer.TabIndex = 7;
			this.checkBoxAutoAnswer.Text = "checkBoxAutoAnswer";
			this.checkBoxAutoAnswer.UseVisualStyleBackColor = true;
			// 
			// checkBoxAutostart
			// 
			this.checkBoxAutostart.Checked = true;
			this.checkBoxAutostart.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutostart.Location = new System.Drawing.Point(40, 290);
			this.checkBoxAutostart.Name = "checkBoxAutostart";
			this.checkBoxAutostart.Size = new System.Drawing.Size(480, 24);
			this.checkBoxAutostart.TabIndex = 8;
			this.checkBoxAutostart.Text = "checkBoxAutostart";
			this.checkBoxAutostart.UseVisualStyleBackColor = true;
			// 
			// labelShowConfParticipantNameDescription
			// 
			this.labelShowConfParticipantNameDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelShowConfParticipantNameDescription.Location = new System.Drawing.Point(58, 162);
			this.labelShowConfParticipantNameDescription.Name = "labelShowConfParticipantNameDescription";
			this.labelShowConfParticipantNameDescription.Size = new System.Drawing.Size(460, 20);
			this.labelShowConfParticipantNameDescription.TabIndex = 20;
			this.labelShowConfParticipantNameDescription.Text = "labelShowConfParticipantNameDescription";
			// 
			// labelEntryToneDescription
			// 
			this.labelEntryToneDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEntryToneDescription.Location = new System.Drawing.Point(58, 212);
			this.labelEntryToneDescription.Name = "labelEntryToneDescription";
			this.labelEntryToneDescription.Size = new System.Drawing.Size(460, 20);
			this.labelEntryToneDescription.TabIndex = 21;
			this.labelEntryToneDescription.Text = "labelEntryToneDescription";
			// 
			// labelAutoAnswerDescription
			// 
			this.labelAutoAnswerDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAutoAnswerDescription.Location = new System.Drawing.Point(58, 262);
			this.labelAutoAnswerDescription.Name = "labelAutoAnswerDescription";
			this.labelAutoAnswerDescription.Size = new System.Drawing.Size(460, 20);
			this.labelAutoAnswerDescription.TabIndex = 22;
			this.labelAutoAnswerDescription.Text = "labelAutoAnswerDescription";
			// 
			// labelAutostartDescription
			// 
			this.labelAutostartDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAutostartDescription.Location = new System.Drawing.Point(58, 312);
			this.labelAutostartDescription.Name = "labelAutostartDescription";
			this.labelAutostartDescription.Size = new System.Drawing.Size(460, 20);
			this.labelAutostartDescription.TabIndex = 23;
			this.labelAutostartDescription.Text = "labelAutostartDescription";
			// 
			// pictureBoxGeneral
			// 
			this.pictureBoxGeneral.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxGeneral.Image = Properties.Resources.bullet;
			this.pictureBoxGeneral.Location = new System.Drawing.Point(15, 12);
			this.pictureBoxGeneral.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.pictureBoxGeneral.Name = "pictureBoxGeneral";
			this.pictureBoxGeneral.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxGeneral.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxGeneral.TabIndex = 24;
			this.pictureBoxGeneral.TabStop = false;
			// 
			// labelGeneral
			// 
			this.labelGeneral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGeneral.Location = new System.Drawing.Point(40, 10);
			this.labelGeneral.Name = "labelGeneral";
			this.labelGeneral.Size = new System.Drawing.Size(300, 20);
			this.labelGeneral.TabIndex = 25;
			this.labelGeneral.Text = "labelGeneral";
			// 
			// tableLayoutPanelButtons
			// 
			this.tableLayoutPanelButtons.ColumnCount = 5;
			this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanelButtons.Controls.Add(this.panelSeparatorTop, 0, 0);
			this.tableLayoutPanelButtons.Controls.Add(this.buttonApply, 1, 2);
			this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 3, 2);
			this.tableLayoutPanelButtons.Controls.Add(this.panelSeparatorBottom, 0, 4);
			this.tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanelButtons.Location = new System.Drawing.Point(0, 430);
			this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
			this.tableLayoutPanelButtons.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tableLayoutPanelButtons.RowCount = 5;
			this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanelButtons.Size = new System.Drawing.Size(560, 48);
			this.tableLayoutPanelButtons.TabIndex = 1;
			// 
			// panelSeparatorTop
			// 
			this.panelSeparatorTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.tableLayoutPanelButtons.SetColumnSpan(this.panelSeparatorTop, 5);
			this.panelSeparatorTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSeparatorTop.Location = new System.Drawing.Point(0, 0);
			this.panelSeparatorTop.Margin = new System.Windows.Forms.Padding(0);
			this.panelSeparatorTop.Name = "panelSeparatorTop";
			this.panelSeparatorTop.Size = new System.Drawing.Size(560, 1);
			this.panelSeparatorTop.TabIndex = 0;
			// 
			// buttonApply
			// 
			this.buttonApply.BaseColor = Properties.Settings.Default.ThemeButtonColor;
			this.buttonApply.CornerRadius = 4;
			this.buttonApply.GradientLevel = ((uint)(0u));
			this.buttonApply.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonApply.FlatAppearance.BorderSize = 1;
			this.buttonApply.FlatAppearance.BorderColor = Properties.Settings.Default.ThemeBorderColor;
			this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.buttonApply.ForeColor = System.Drawing.Color.White;
			this.buttonApply.Location = new System.Drawing.Point(445, 9);
			this.buttonApply.Margin = new System.Windows.Forms.Padding(0);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(100, 30);
			this.buttonApply.TabIndex = 1;
			this.buttonApply.Text = Program.Lang("str_but_Apply");
			this.buttonApply.UseVisualStyleBackColor = false;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
			this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonCancel.FlatAppearance.BorderSize = 1;
			this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(335, 9);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 30);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// panelSeparatorBottom
			// 
			this.panelSeparatorBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.tableLayoutPanelButtons.SetColumnSpan(this.panelSeparatorBottom, 5);
			this.panelSeparatorBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSeparatorBottom.Location = new System.Drawing.Point(0, 47);
			this.panelSeparatorBottom.Margin = new System.Windows.Forms.Padding(0);
			this.panelSeparatorBottom.Name = "panelSeparatorBottom";
			this.panelSeparatorBottom.Size = new System.Drawing.Size(560, 1);
			this.panelSeparatorBottom.TabIndex = 3;
			// 
			// OptionsSettingsPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.tableLayoutPanelButtons);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Properties.Settings.Default.ThemeForeColor;
			this.Name = "OptionsSettingsPage";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Size = new System.Drawing.Size(560, 478);
			this.Load += new System.EventHandler(this.OptionsSettingsPage_Load);
			this.panelOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWebcamLabels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNetworkQuality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConference)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEntryTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAutoAnswer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeneral)).EndInit();
			this.tableLayoutPanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
