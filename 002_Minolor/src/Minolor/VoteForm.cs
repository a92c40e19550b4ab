/*
 * Runs a meeting poll in two roles. On the posting side there is no sender: the user writes a
 * question and either answer rows or a free-text request. PostButton_Click sends this to the group
 * chat and turns the form into a results view, which VoteReply updates as replies arrive. With a
 * sender URI, the form shows a received question, sends the chosen row index or typed text back to
 * that sender in a private chat, and then closes. Captions, layout values and flags come from
 * EmbeddedStrings and EmbeddedConstants at fixed offsets, and methods wrapped in try pass failures
 * to Program instead of their caller.
 */
namespace Minolor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using A;
    using Minolor.Infrastructure.Cache;

    public class VoteForm : Minolor.Controls.CustomForm
    {
        /// <summary>
        /// Null or empty on the posting side. The three-argument constructor sets it on the
        /// answering side, and PostButton_Click branches on it.
        /// </summary>
        private string senderUri;
        /// <summary>
        /// Set only by the three-argument constructor, from whether answers were given.
        /// PostButton_Click treats these flags like the radio buttons and tests the choice case
        /// first.
        /// </summary>
        private bool isChoicePoll;
        private bool isDescriptivePoll;
        /// <summary>
        /// One counter per grid row, allocated only when the poll is posted. VoteReply(int) needs
        /// that allocation; before it, the null array access is caught and goes to
        /// Program.HandleException.
        /// </summary>
        private int[] replyCounts;
        /// <summary>
        /// Counts replies of both kinds, and RefreshAnswersGrid divides by it to get each row's
        /// share.
        /// </summary>
        private int replyTotal;
        private IContainer components;
        private Panel designPanel;
        private GreenButton closeButton;
        private GreenButton postButton;
        private TextBox questionTextBox;
        private Label replyCountLabel;
        private Label meetingSizeLabel;
        private Label answersLabel;
        private DataGridView answersGrid;
        private DataGridViewTextBoxColumn answerColumn;
        private DataGridViewTextBoxColumn replyCountColumn;
        private DataGridViewImageColumn progressColumn;
        private Label questionLabel;
        private Label warningLabel;
        private RadioButton descriptiveRadioButton;
        private RadioButton choicesRadioButton;
        public RichTextBox DescriptiveTextBox;

        public VoteForm()
        {
            try
            {
                InitializeComponent();
                // Each new form replaces whatever form the client API held before.
                Program.vidyoClientAPI.VoteForm = this;
                // The participant count is read from the cache once, minus a stored constant, so
                // later joins or leaves do not update this label.
                meetingSizeLabel.Text = Program.Lang(EmbeddedStrings.Get(6786)) + EmbeddedStrings.Get(5881) + (CacheManager.GetParticipantCount() - EmbeddedConstants.GetInt32(4608));
                questionLabel.Text = Program.Lang(EmbeddedStrings.Get(6831)) + EmbeddedStrings.Get(2477);
                answersLabel.Text = Program.Lang(EmbeddedStrings.Get(6858)) + EmbeddedStrings.Get(2477);
                warningLabel.Text = Program.Lang(EmbeddedStrings.Get(6883));
                closeButton.Text = Program.Lang(EmbeddedStrings.Get(1340));
                postButton.Text = Program.Lang(EmbeddedStrings.Get(6918));
                choicesRadioButton.Text = Program.Lang(EmbeddedStrings.Get(6939));
                descriptiveRadioButton.Text = Program.Lang(EmbeddedStrings.Get(6958));
                replyCountLabel.Text = Program.Lang(EmbeddedStrings.Get(5848)) + EmbeddedStrings.Get(6991);
                // This column is picked by a stored position, while the rest of the class finds
                // columns by name.
                answersGrid.Columns[EmbeddedConstants.GetInt32(4612)].DefaultCellStyle.WrapMode = (DataGridViewTriState)EmbeddedConstants.GetInt32(4616);
                // JT.OA becomes 0 or 1 and is compared with a stored value, so the post button
                // starts enabled only when the two match.
                postButton.Enabled = (JT.OA ? 1 : 0) == EmbeddedConstants.GetInt32(4620);
            }
            catch (ThreadAbortException)
            {
                // ThreadAbortException is caught separately from other exceptions and passed a
                // stored flag; other exceptions go to HandleException.
                Program.HandleThreadException(EmbeddedConstants.GetInt32(4624) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, so controls and captions already exist, then
        /// adapts the form to answer a received poll.
        /// </summary>
        public VoteForm(string question, string[] answers, string senderURI) : this()
        {
            try
            {
                choicesRadioButton.Visible = EmbeddedConstants.GetInt32(4628) != 0;
                descriptiveRadioButton.Visible = EmbeddedConstants.GetInt32(4632) != 0;
                senderUri = senderURI;
                questionTextBox.Text = question;
                // Overrides the post button caption set by the parameterless constructor.
                postButton.Text = Program.Lang(EmbeddedStrings.Get(6998));
                replyCountLabel.Visible = EmbeddedConstants.GetInt32(4636) != 0;
                meetingSizeLabel.Visible = EmbeddedConstants.GetInt32(4640) != 0;
                answersLabel.Visible = EmbeddedConstants.GetInt32(4644) != 0;
                questionTextBox.ReadOnly = EmbeddedConstants.GetInt32(4648) != 0;
                // The answers array decides the poll kind: any entries make it a choice poll shown
                // in the grid, and none make it descriptive with the text box. A null array throws
                // and is handed to Program.HandleException.
                if (answers.Length != 0)
                {
                    isChoicePoll = EmbeddedConstants.GetInt32(4652) != 0;
                    isDescriptivePoll = EmbeddedConstants.GetInt32(4656) != 0;
                    // The loop's start and stride are stored values. Each pass adds one row whose
                    // values array holds the answer at a stored position and null elsewhere.
                    int index = EmbeddedConstants.GetInt32(4660);
                    while (index < answers.Length)
                    {
                        object[] values = new object[EmbeddedConstants.GetInt32(4664)];
                        values[EmbeddedConstants.GetInt32(4668)] = answers[index];
                        // Each added row raises RowsAdded, which re-checks whether the post button
                        // is enabled.
                        answersGrid.Rows.Add(values);
                        index += EmbeddedConstants.GetInt32(4672);
                    }

                    answersGrid.AllowUserToAddRows = EmbeddedConstants.GetInt32(4676) != 0;
                    answersGrid.ReadOnly = EmbeddedConstants.GetInt32(4680) != 0;
                    answersGrid.RowHeadersVisible = EmbeddedConstants.GetInt32(4684) != 0;
                    answersGrid.Visible = EmbeddedConstants.GetInt32(4688) != 0;
                }
                else
                {
                    isDescriptivePoll = EmbeddedConstants.GetInt32(4692) != 0;
                    isChoicePoll = EmbeddedConstants.GetInt32(4696) != 0;
                    DescriptiveTextBox.Visible = EmbeddedConstants.GetInt32(4700) != 0;
                    answersLabel.Text = Program.Lang(EmbeddedStrings.Get(7017)) + EmbeddedStrings.Get(7030);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(4704) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Counts one vote for the row at index. The count is raised before the total, so an index
        /// outside replyCounts throws before either changes, and the exception is caught.
        /// </summary>
        public void VoteReply(int index)
        {
            try
            {
                replyCounts[index] += EmbeddedConstants.GetInt32(3808);
                replyTotal += EmbeddedConstants.GetInt32(3812);
                RefreshAnswersGrid();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(3816) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Records a free-text reply. This method does not call RefreshAnswersGrid, so it raises
        /// the total and rewrites the label itself.
        /// </summary>
        public void VoteReply(string message, string DisplayName)
        {
            try
            {
                replyTotal += EmbeddedConstants.GetInt32(3820);
                replyCountLabel.Text = Program.Lang(EmbeddedStrings.Get(5848)) + EmbeddedStrings.Get(5881) + replyTotal;
                // A SelectionColor set just before AppendText colours the text appended next. The
                // name gets the stored RGB colour and the message gets SteelBlue.
                DescriptiveTextBox.SelectionColor = Color.FromArgb(EmbeddedConstants.GetInt32(3824), EmbeddedConstants.GetInt32(3828), EmbeddedConstants.GetInt32(3832));
                DescriptiveTextBox.AppendText(DisplayName + EmbeddedStrings.Get(5881));
                // If the message contains a stored marker, it starts on its own line below the
                // name instead of after it.
                if (message.Contains(EmbeddedStrings.Get(5077)))
                {
                    DescriptiveTextBox.AppendText(Environment.NewLine);
                }

                DescriptiveTextBox.SelectionColor = Color.FromKnownColor(KnownColor.SteelBlue);
                DescriptiveTextBox.AppendText(message + Environment.NewLine);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(3836) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Rewrites the count and bar cells of every row from replyCounts and replyTotal, then the
        /// total label. Columns are found by the names given in InitializeComponent, so renaming a
        /// column there breaks these lookups.
        /// </summary>
        public void RefreshAnswersGrid()
        {
            try
            {
                int row = EmbeddedConstants.GetInt32(3840);
                while (row < answersGrid.RowCount)
                {
                    // The short-circuit means replyCounts is never indexed while replyTotal is
                    // zero, so this also runs before posting. Rows with no votes get a stored
                    // placeholder and a 1x1 bitmap that replaces any earlier bar.
                    if (replyTotal == 0 || replyCounts[row] == 0)
                    {
                        answersGrid[EmbeddedStrings.Get(5886), row].Value = EmbeddedStrings.Get(5901);
                        answersGrid[EmbeddedStrings.Get(5906), row].Value = new Bitmap(1, 1);
                    }
                    else
                    {
                        // Integer division truncates. When replyTotal is not above a stored
                        // threshold, a stored value is used instead of the ratio.
                        int percent = replyTotal > EmbeddedConstants.GetInt32(3844)
                            ? replyCounts[row] * EmbeddedConstants.GetInt32(3852) / replyTotal
                            : EmbeddedConstants.GetInt32(3848);
                        answersGrid[EmbeddedStrings.Get(5886), row].Value = percent + EmbeddedStrings.Get(5921);
                        // A new bitmap sized to this row's bar cell is made on every refresh. The
                        // filled width is percent times that width over a stored divisor.
                        Bitmap bar = new Bitmap(answersGrid.Columns[EmbeddedStrings.Get(5906)].Width, answersGrid.Rows[row].Height);
                        using (Graphics graphics = Graphics.FromImage(bar))
                        using (SolidBrush brush = new SolidBrush(this.ForeColor))
                        {
                            graphics.FillRectangle(brush, EmbeddedConstants.GetInt32(3856), EmbeddedConstants.GetInt32(3860),
                                percent * bar.Width / EmbeddedConstants.GetInt32(3864), bar.Height);
                        }

                        answersGrid[EmbeddedStrings.Get(5906), row].Value = bar;
                    }

                    row += EmbeddedConstants.GetInt32(3868);
                }

                replyCountLabel.Text = Program.Lang(EmbeddedStrings.Get(5848)) + EmbeddedStrings.Get(5881) + replyTotal;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(3872) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A participant chose the answer in row index.
        /// </summary>
        public void SetVoteCount(int index)
        {
            VoteReply(index);
        }

        /// <summary>
        /// A participant answered a descriptive poll.
        /// </summary>
        public void AddAnswer(string message, string displayName)
        {
            VoteReply(message, displayName);
        }

        /// <summary>
        /// Picks one of four paths: choice or descriptive poll, and answering (senderUri set) or
        /// posting (senderUri empty). The choice test comes first, so it wins when both kinds are
        /// checked or flagged.
        /// </summary>
        private void PostButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (choicesRadioButton.Checked || isChoicePoll)
                {
                    if (!string.IsNullOrEmpty(senderUri))
                    {
                        // When answering a choice poll, the reply is a stored prefix plus the
                        // zero-based index of the first selected row. If no row is selected, the
                        // warning is shown and nothing is sent.
                        if (answersGrid.SelectedRows.Count > EmbeddedConstants.GetInt32(3876))
                        {
                            Program.vidyoClientAPI.SendPrivateChat(senderUri, EmbeddedStrings.Get(5924) + answersGrid.SelectedRows[EmbeddedConstants.GetInt32(3880)].Index);
                            Close();
                        }
                        else
                        {
                            warningLabel.Text = Program.Lang(EmbeddedStrings.Get(5951));
                            warningLabel.Visible = EmbeddedConstants.GetInt32(3884) != 0;
                        }
                    }
                    else
                    {
                        // The posted message is a stored prefix and the question, then each
                        // non-empty answer cell after a stored separator, in row order. Empty
                        // cells are skipped.
                        string message = EmbeddedStrings.Get(5986) + questionTextBox.Text;
                        int row = EmbeddedConstants.GetInt32(3888);
                        while (row < answersGrid.RowCount)
                        {
                            string answer = Convert.ToString(answersGrid[EmbeddedStrings.Get(6001), row].Value);
                            if (!string.IsNullOrEmpty(answer))
                            {
                                message = message + EmbeddedStrings.Get(6016) + answer;
                            }

                            row += EmbeddedConstants.GetInt32(3892);
                        }

                        // Sized from RowCount before the grid settings below change it, giving
                        // VoteReply(int) one counter per row present at posting time.
                        replyCounts = new int[answersGrid.RowCount];
                        Program.vidyoClientAPI.SendGroupChat(message);
                        descriptiveRadioButton.Visible = EmbeddedConstants.GetInt32(3896) != 0;
                        choicesRadioButton.Visible = EmbeddedConstants.GetInt32(3900) != 0;
                        warningLabel.Visible = EmbeddedConstants.GetInt32(3904) != 0;
                        answersGrid.AllowUserToAddRows = EmbeddedConstants.GetInt32(3908) != 0;
                        answersGrid.ReadOnly = EmbeddedConstants.GetInt32(3912) != 0;
                        answersGrid.Columns[EmbeddedStrings.Get(5886)].Visible = EmbeddedConstants.GetInt32(3916) != 0;
                        answersGrid.Columns[EmbeddedStrings.Get(5906)].Visible = EmbeddedConstants.GetInt32(3920) != 0;
                        // While no replies have arrived, every row gets the placeholder and blank
                        // bar.
                        RefreshAnswersGrid();
                        replyCountLabel.Visible = EmbeddedConstants.GetInt32(3924) != 0;
                        questionTextBox.Enabled = EmbeddedConstants.GetInt32(3928) != 0;
                        postButton.Visible = EmbeddedConstants.GetInt32(3932) != 0;
                    }
                }
                else if (descriptiveRadioButton.Checked || isDescriptivePoll)
                {
                    if (!string.IsNullOrEmpty(senderUri))
                    {
                        // An empty text box shows the warning instead of sending.
                        if (!string.IsNullOrEmpty(DescriptiveTextBox.Text))
                        {
                            Program.vidyoClientAPI.SendPrivateChat(senderUri, EmbeddedStrings.Get(6019) + DescriptiveTextBox.Text);
                            Close();
                        }
                        else
                        {
                            warningLabel.Text = Program.Lang(EmbeddedStrings.Get(5951));
                            warningLabel.Visible = EmbeddedConstants.GetInt32(3936) != 0;
                        }
                    }
                    else
                    {
                        // Only the question is sent; descriptive replies later raise replyTotal
                        // and never touch replyCounts.
                        string message = EmbeddedStrings.Get(5986) + questionTextBox.Text;
                        replyCounts = new int[answersGrid.RowCount];
                        Program.vidyoClientAPI.SendGroupChat(message);
                        descriptiveRadioButton.Visible = EmbeddedConstants.GetInt32(3940) != 0;
                        choicesRadioButton.Visible = EmbeddedConstants.GetInt32(3944) != 0;
                        warningLabel.Visible = EmbeddedConstants.GetInt32(3948) != 0;
                        replyCountLabel.Visible = EmbeddedConstants.GetInt32(3952) != 0;
                        questionTextBox.Enabled = EmbeddedConstants.GetInt32(3956) != 0;
                        postButton.Visible = EmbeddedConstants.GetInt32(3960) != 0;
                        answersLabel.Visible = EmbeddedConstants.GetInt32(3964) != 0;
                        answersLabel.Text = Program.Lang(EmbeddedStrings.Get(6068)) + EmbeddedStrings.Get(2477);
                        DescriptiveTextBox.Visible = EmbeddedConstants.GetInt32(3968) != 0;
                        DescriptiveTextBox.ReadOnly = EmbeddedConstants.GetInt32(3972) != 0;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(3976) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(3980) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Wired to Shown, so the grid opens with no row selected and an answerer must pick a row
        /// before posting.
        /// </summary>
        private void ClearAnswerSelection(object sender, EventArgs e)
        {
            try
            {
                answersGrid.ClearSelection();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(3984) != 0);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Setting both Checked values inside the handler can raise CheckedChanged again, and the
        /// Checked test at the top decides whether that nested call repeats this work.
        /// </summary>
        private void ChoicesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (choicesRadioButton.Checked)
            {
                answersLabel.Visible = EmbeddedConstants.GetInt32(3988) != 0;
                answersGrid.Visible = EmbeddedConstants.GetInt32(3992) != 0;
                descriptiveRadioButton.Checked = EmbeddedConstants.GetInt32(3996) != 0;
                choicesRadioButton.Checked = EmbeddedConstants.GetInt32(4000) != 0;
                AnswersGrid_RowsAdded(null, new DataGridViewRowsAddedEventArgs(0, 1));
            }
        }

        private void DescriptiveRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (descriptiveRadioButton.Checked)
            {
                answersLabel.Visible = EmbeddedConstants.GetInt32(4004) != 0;
                answersGrid.Visible = EmbeddedConstants.GetInt32(4008) != 0;
                descriptiveRadioButton.Checked = EmbeddedConstants.GetInt32(4012) != 0;
                choicesRadioButton.Checked = EmbeddedConstants.GetInt32(4016) != 0;
                // Choosing descriptive sets the post button from a stored flag without looking at
                // the grid.
                postButton.Enabled = EmbeddedConstants.GetInt32(4020) != 0;
            }
        }

        /// <summary>
        /// Enables posting depending on whether the answer cell in one stored row is non-empty. It
        /// ignores which rows were added, so the radio and edit handlers reuse it as a plain
        /// re-check.
        /// </summary>
        private void AnswersGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(answersGrid[EmbeddedStrings.Get(6087), EmbeddedConstants.GetInt32(4024)].Value)))
            {
                postButton.Enabled = EmbeddedConstants.GetInt32(4028) != 0;
                return;
            }

            postButton.Enabled = EmbeddedConstants.GetInt32(4032) != 0;
        }

        /// <summary>
        /// After a cell edit ends, a row at or past a stored index whose answer is empty is
        /// removed, and the post button is re-checked.
        /// </summary>
        private void RemoveEmptyAnswerRow(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= EmbeddedConstants.GetInt32(4036))
            {
                if (string.IsNullOrEmpty(Convert.ToString(answersGrid[EmbeddedStrings.Get(6087), e.RowIndex].Value)))
                {
                    answersGrid.Rows.RemoveAt(e.RowIndex);
                    AnswersGrid_RowsAdded(null, new DataGridViewRowsAddedEventArgs(0, 1));
                }
            }
        }

        /// <summary>
        /// components holds designer-created components. base.Dispose disposes the child controls
        /// through the Controls collection.
        /// </summary>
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

        /// <summary>
        /// Builds the controls, wires the event handlers and applies stored sizes, positions and
        /// flags. Layout is suspended while properties are set and resumed at the end, and the
        /// grid's setup sits between BeginInit and EndInit. The column names set here are the keys
        /// that RefreshAnswersGrid, PostButton_Click, AnswersGrid_RowsAdded and
        /// RemoveEmptyAnswerRow use to reach cells.
        /// </summary>
        private void InitializeComponent()
        {
            designPanel = new Panel();
            DescriptiveTextBox = new RichTextBox();
            descriptiveRadioButton = new RadioButton();
            choicesRadioButton = new RadioButton();
            warningLabel = new Label();
            replyCountLabel = new Label();
            meetingSizeLabel = new Label();
            answersLabel = new Label();
            answersGrid = new DataGridView();
            answerColumn = new DataGridViewTextBoxColumn();
            replyCountColumn = new DataGridViewTextBoxColumn();
            progressColumn = new DataGridViewImageColumn();
            questionLabel = new Label();
            questionTextBox = new TextBox();
            closeButton = new GreenButton();
            postButton = new GreenButton();
            designPanel.SuspendLayout();
            ((ISupportInitialize)answersGrid).BeginInit();
            SuspendLayout();
            designPanel.Controls.Add(DescriptiveTextBox);
            designPanel.Controls.Add(descriptiveRadioButton);
            designPanel.Controls.Add(choicesRadioButton);
            designPanel.Controls.Add(warningLabel);
            designPanel.Controls.Add(replyCountLabel);
            designPanel.Controls.Add(meetingSizeLabel);
            designPanel.Controls.Add(answersLabel);
            designPanel.Controls.Add(answersGrid);
            designPanel.Controls.Add(questionLabel);
            designPanel.Controls.Add(questionTextBox);
            designPanel.Controls.Add(closeButton);
            designPanel.Controls.Add(postButton);
            designPanel.Dock = (DockStyle)EmbeddedConstants.GetInt32(4040);
            designPanel.Location = new Point(EmbeddedConstants.GetInt32(4044), EmbeddedConstants.GetInt32(4048));
            designPanel.Name = EmbeddedStrings.Get(47);
            designPanel.Size = new Size(EmbeddedConstants.GetInt32(4052), EmbeddedConstants.GetInt32(4056));
            designPanel.TabIndex = EmbeddedConstants.GetInt32(4060);
            DescriptiveTextBox.BackColor = Color.White;
            DescriptiveTextBox.Location = new Point(EmbeddedConstants.GetInt32(4064), EmbeddedConstants.GetInt32(4068));
            DescriptiveTextBox.Multiline = EmbeddedConstants.GetInt32(4072) != 0;
            DescriptiveTextBox.Name = EmbeddedStrings.Get(6102);
            DescriptiveTextBox.ScrollBars = (RichTextBoxScrollBars)EmbeddedConstants.GetInt32(4076);
            DescriptiveTextBox.Size = new Size(EmbeddedConstants.GetInt32(4080), EmbeddedConstants.GetInt32(4084));
            DescriptiveTextBox.TabIndex = EmbeddedConstants.GetInt32(4088);
            DescriptiveTextBox.Visible = EmbeddedConstants.GetInt32(4092) != 0;
            descriptiveRadioButton.Location = new Point(EmbeddedConstants.GetInt32(4096), EmbeddedConstants.GetInt32(4100));
            descriptiveRadioButton.Margin = new Padding(EmbeddedConstants.GetInt32(4104), EmbeddedConstants.GetInt32(4108), EmbeddedConstants.GetInt32(4112), EmbeddedConstants.GetInt32(4116));
            descriptiveRadioButton.Name = EmbeddedStrings.Get(6139);
            descriptiveRadioButton.Size = new Size(EmbeddedConstants.GetInt32(4120), EmbeddedConstants.GetInt32(4124));
            descriptiveRadioButton.TabIndex = EmbeddedConstants.GetInt32(4128);
            descriptiveRadioButton.TabStop = EmbeddedConstants.GetInt32(4132) != 0;
            descriptiveRadioButton.Text = EmbeddedStrings.Get(6170);
            descriptiveRadioButton.UseVisualStyleBackColor = EmbeddedConstants.GetInt32(4136) != 0;
            descriptiveRadioButton.CheckedChanged += DescriptiveRadioButton_CheckedChanged;
            choicesRadioButton.Location = new Point(EmbeddedConstants.GetInt32(4140), EmbeddedConstants.GetInt32(4144));
            choicesRadioButton.Margin = new Padding(EmbeddedConstants.GetInt32(4148), EmbeddedConstants.GetInt32(4152), EmbeddedConstants.GetInt32(4156), EmbeddedConstants.GetInt32(4160));
            choicesRadioButton.Name = EmbeddedStrings.Get(6199);
            choicesRadioButton.Size = new Size(EmbeddedConstants.GetInt32(4164), EmbeddedConstants.GetInt32(4168));
            choicesRadioButton.TabIndex = EmbeddedConstants.GetInt32(4172);
            choicesRadioButton.TabStop = EmbeddedConstants.GetInt32(4176) != 0;
            choicesRadioButton.Text = EmbeddedStrings.Get(6220);
            choicesRadioButton.UseVisualStyleBackColor = EmbeddedConstants.GetInt32(4180) != 0;
            choicesRadioButton.CheckedChanged += ChoicesRadioButton_CheckedChanged;
            warningLabel.ForeColor = Color.Red;
            warningLabel.Location = new Point(EmbeddedConstants.GetInt32(4184), EmbeddedConstants.GetInt32(4188));
            warningLabel.Name = EmbeddedStrings.Get(6245);
            warningLabel.Size = new Size(EmbeddedConstants.GetInt32(4192), EmbeddedConstants.GetInt32(4196));
            warningLabel.TabIndex = EmbeddedConstants.GetInt32(4200);
            warningLabel.Text = EmbeddedStrings.Get(6266);
            warningLabel.TextAlign = (ContentAlignment)EmbeddedConstants.GetInt32(4204);
            warningLabel.Visible = EmbeddedConstants.GetInt32(4208) != 0;
            replyCountLabel.Location = new Point(EmbeddedConstants.GetInt32(4212), EmbeddedConstants.GetInt32(4216));
            replyCountLabel.Name = EmbeddedStrings.Get(6381);
            replyCountLabel.Size = new Size(EmbeddedConstants.GetInt32(4220), EmbeddedConstants.GetInt32(4224));
            replyCountLabel.TabIndex = EmbeddedConstants.GetInt32(4228);
            replyCountLabel.Text = EmbeddedStrings.Get(6404);
            replyCountLabel.TextAlign = (ContentAlignment)EmbeddedConstants.GetInt32(4232);
            meetingSizeLabel.Location = new Point(EmbeddedConstants.GetInt32(4236), EmbeddedConstants.GetInt32(4240));
            meetingSizeLabel.Name = EmbeddedStrings.Get(6459);
            meetingSizeLabel.Size = new Size(EmbeddedConstants.GetInt32(4244), EmbeddedConstants.GetInt32(4248));
            meetingSizeLabel.TabIndex = EmbeddedConstants.GetInt32(4252);
            meetingSizeLabel.Text = EmbeddedStrings.Get(6502);
            meetingSizeLabel.TextAlign = (ContentAlignment)EmbeddedConstants.GetInt32(4256);
            answersLabel.Location = new Point(EmbeddedConstants.GetInt32(4260), EmbeddedConstants.GetInt32(4264));
            answersLabel.Name = EmbeddedStrings.Get(6575);
            answersLabel.Size = new Size(EmbeddedConstants.GetInt32(4268), EmbeddedConstants.GetInt32(4272));
            answersLabel.TabIndex = EmbeddedConstants.GetInt32(4276);
            answersLabel.Text = EmbeddedStrings.Get(6598);
            answersLabel.TextAlign = (ContentAlignment)EmbeddedConstants.GetInt32(4280);
            answersLabel.Visible = EmbeddedConstants.GetInt32(4284) != 0;
            answersGrid.AllowUserToAddRows = EmbeddedConstants.GetInt32(4288) != 0;
            answersGrid.AllowUserToDeleteRows = EmbeddedConstants.GetInt32(4292) != 0;
            answersGrid.BackgroundColor = Color.White;
            answersGrid.BorderStyle = (BorderStyle)EmbeddedConstants.GetInt32(4296);
            answersGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)EmbeddedConstants.GetInt32(4300);
            answersGrid.ColumnHeadersVisible = EmbeddedConstants.GetInt32(4304) != 0;
            DataGridViewColumn[] columns = new DataGridViewColumn[EmbeddedConstants.GetInt32(4308)];
            columns[EmbeddedConstants.GetInt32(4312)] = answerColumn;
            columns[EmbeddedConstants.GetInt32(4316)] = replyCountColumn;
            columns[EmbeddedConstants.GetInt32(4320)] = progressColumn;
            answersGrid.Columns.AddRange(columns);
            answersGrid.Location = new Point(EmbeddedConstants.GetInt32(4324), EmbeddedConstants.GetInt32(4328));
            answersGrid.MultiSelect = EmbeddedConstants.GetInt32(4332) != 0;
            answersGrid.Name = EmbeddedStrings.Get(6625);
            answersGrid.RowHeadersVisible = EmbeddedConstants.GetInt32(4336) != 0;
            answersGrid.SelectionMode = (DataGridViewSelectionMode)EmbeddedConstants.GetInt32(4340);
            answersGrid.Size = new Size(EmbeddedConstants.GetInt32(4344), EmbeddedConstants.GetInt32(4348));
            answersGrid.TabIndex = EmbeddedConstants.GetInt32(4352);
            answersGrid.Visible = EmbeddedConstants.GetInt32(4356) != 0;
            answersGrid.CellEndEdit += new DataGridViewCellEventHandler(RemoveEmptyAnswerRow);
            answersGrid.RowsAdded += AnswersGrid_RowsAdded;
            answerColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)EmbeddedConstants.GetInt32(4360);
            answerColumn.HeaderText = EmbeddedStrings.Get(6087);
            answerColumn.Name = EmbeddedStrings.Get(6087);
            replyCountColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)EmbeddedConstants.GetInt32(4364);
            replyCountColumn.HeaderText = EmbeddedStrings.Get(5921);
            replyCountColumn.Name = EmbeddedStrings.Get(5886);
            replyCountColumn.ReadOnly = EmbeddedConstants.GetInt32(4368) != 0;
            replyCountColumn.Visible = EmbeddedConstants.GetInt32(4372) != 0;
            progressColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)EmbeddedConstants.GetInt32(4376);
            progressColumn.HeaderText = EmbeddedStrings.Get(5906);
            progressColumn.Name = EmbeddedStrings.Get(5906);
            progressColumn.ReadOnly = EmbeddedConstants.GetInt32(4380) != 0;
            progressColumn.Visible = EmbeddedConstants.GetInt32(4384) != 0;
            questionLabel.Location = new Point(EmbeddedConstants.GetInt32(4388), EmbeddedConstants.GetInt32(4392));
            questionLabel.Name = EmbeddedStrings.Get(990);
            questionLabel.Size = new Size(EmbeddedConstants.GetInt32(4396), EmbeddedConstants.GetInt32(4400));
            questionLabel.TabIndex = EmbeddedConstants.GetInt32(4404);
            questionLabel.Text = EmbeddedStrings.Get(6648);
            questionLabel.TextAlign = (ContentAlignment)EmbeddedConstants.GetInt32(4408);
            questionTextBox.BackColor = Color.White;
            questionTextBox.Location = new Point(EmbeddedConstants.GetInt32(4412), EmbeddedConstants.GetInt32(4416));
            questionTextBox.Multiline = EmbeddedConstants.GetInt32(4420) != 0;
            questionTextBox.Name = EmbeddedStrings.Get(6685);
            questionTextBox.ScrollBars = (ScrollBars)EmbeddedConstants.GetInt32(4424);
            questionTextBox.Size = new Size(EmbeddedConstants.GetInt32(4428), EmbeddedConstants.GetInt32(4432));
            questionTextBox.TabIndex = EmbeddedConstants.GetInt32(4436);
            closeButton.BackColor = Color.FromKnownColor(KnownColor.SteelBlue);
            closeButton.BackgroundImageLayout = (ImageLayout)EmbeddedConstants.GetInt32(4440);
            closeButton.BorderSize = EmbeddedConstants.GetInt32(4444);
            closeButton.CornerRadius = (uint)EmbeddedConstants.GetInt32(4448);
            closeButton.FlatAppearance.BorderSize = EmbeddedConstants.GetInt32(4452);
            closeButton.FlatAppearance.MouseDownBackColor = Color.LightSteelBlue;
            closeButton.FlatAppearance.MouseOverBackColor = Color.LightSteelBlue;
            closeButton.FlatStyle = (FlatStyle)EmbeddedConstants.GetInt32(4456);
            closeButton.Font = new Font(EmbeddedStrings.Get(60), EmbeddedConstants.GetSingle(4460), (FontStyle)EmbeddedConstants.GetInt32(4464), (GraphicsUnit)EmbeddedConstants.GetInt32(4468));
            closeButton.ForeColor = Color.White;
            closeButton.Location = new Point(EmbeddedConstants.GetInt32(4472), EmbeddedConstants.GetInt32(4476));
            closeButton.Name = EmbeddedStrings.Get(1240);
            closeButton.Size = new Size(EmbeddedConstants.GetInt32(4480), EmbeddedConstants.GetInt32(4484));
            closeButton.TabIndex = EmbeddedConstants.GetInt32(4488);
            closeButton.Text = EmbeddedStrings.Get(1263);
            closeButton.UseVisualStyleBackColor = EmbeddedConstants.GetInt32(4492) != 0;
            closeButton.Click += CloseButton_Click;
            postButton.BackColor = Color.FromKnownColor(KnownColor.SteelBlue);
            postButton.BackgroundImageLayout = (ImageLayout)EmbeddedConstants.GetInt32(4496);
            postButton.BorderSize = EmbeddedConstants.GetInt32(4500);
            postButton.CornerRadius = (uint)EmbeddedConstants.GetInt32(4504);
            postButton.FlatAppearance.BorderSize = EmbeddedConstants.GetInt32(4508);
            postButton.FlatAppearance.MouseDownBackColor = Color.LightSteelBlue;
            postButton.FlatAppearance.MouseOverBackColor = Color.LightSteelBlue;
            postButton.FlatStyle = (FlatStyle)EmbeddedConstants.GetInt32(4512);
            postButton.Font = new Font(EmbeddedStrings.Get(60), EmbeddedConstants.GetSingle(4516), (FontStyle)EmbeddedConstants.GetInt32(4520), (GraphicsUnit)EmbeddedConstants.GetInt32(4524));
            postButton.ForeColor = Color.White;
            postButton.Location = new Point(EmbeddedConstants.GetInt32(4528), EmbeddedConstants.GetInt32(4532));
            postButton.Name = EmbeddedStrings.Get(6702);
            postButton.Size = new Size(EmbeddedConstants.GetInt32(4536), EmbeddedConstants.GetInt32(4540));
            postButton.TabIndex = EmbeddedConstants.GetInt32(4544);
            postButton.Text = EmbeddedStrings.Get(6725);
            postButton.UseVisualStyleBackColor = EmbeddedConstants.GetInt32(4548) != 0;
            postButton.Click += PostButton_Click;
            AutoScaleMode = (AutoScaleMode)EmbeddedConstants.GetInt32(4552);
            BackColor = Color.White;
            ClientSize = new Size(EmbeddedConstants.GetInt32(4556), EmbeddedConstants.GetInt32(4560));
            ControlBox = EmbeddedConstants.GetInt32(4564) != 0;
            Controls.Add(designPanel);
            Font = new Font(EmbeddedStrings.Get(60), EmbeddedConstants.GetSingle(4568), (FontStyle)EmbeddedConstants.GetInt32(4572), (GraphicsUnit)EmbeddedConstants.GetInt32(4576), (byte)EmbeddedConstants.GetInt32(4580));
            this.MaximizeBox = EmbeddedConstants.GetInt32(4584) != 0;
            Name = EmbeddedStrings.Get(6752);
            RightToLeft = (RightToLeft)EmbeddedConstants.GetInt32(4588);
            Text = EmbeddedStrings.Get(6769);
            this.TopMost = EmbeddedConstants.GetInt32(4592) != 0;
            this.Shown += new EventHandler(ClearAnswerSelection);
            Controls.SetChildIndex(designPanel, EmbeddedConstants.GetInt32(4596));
            designPanel.ResumeLayout(EmbeddedConstants.GetInt32(4600) != 0);
            designPanel.PerformLayout();
            ((ISupportInitialize)answersGrid).EndInit();
            ResumeLayout(EmbeddedConstants.GetInt32(4604) != 0);
        }
    }
}
