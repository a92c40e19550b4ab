/*
 * Keeps a live roll call of meeting participants in a read-only grid, one row per display name,
 * and lets it be printed or saved as an HTML file. ParticipantJoined and ParticipantLeft add or
 * update rows. A hidden entry-time column and a hidden accumulated-duration column feed the
 * visible duration text, which a timer refreshes for participants still present. Printing runs
 * through BeginPrint, which resets the page state, then PrintPage, which is called once per page
 * and keeps the current row and column layout in fields between calls. Closing is intercepted so
 * the form is hidden and reused, and the list is cleared or kept depending on an application
 * setting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Minolor.Controls;
using Minolor.Business;
using Minolor.Infrastructure.Log;

namespace Minolor
{
    public partial class RollCallForm : CustomForm
    {
        /// <summary>
        /// Set after a print job is sent; when true, closing skips the confirmation prompt.
        /// </summary>
        private bool isDoublePrinting = false;
        /// <summary>
        /// Set after a file is saved, so the Close that follows a save skips the confirmation
        /// prompt.
        /// </summary>
        private bool isFormClosingForSave = false;

        /// <summary>
        /// Backing field for TotalJoinedParticipants, incremented only when a new name gets a row
        /// and reset to zero by ClearList.
        /// </summary>
        private int totalJoinedParticipants;

        /// <summary>
        /// Centered, ellipsis-trimmed text format shared by header and cell drawing; rebuilt at
        /// each BeginPrint.
        /// </summary>
        private StringFormat format;
        /// <summary>
        /// Left edge of each printed column slot in page units, filled on the first page of a job;
        /// its index matches columnWidthCollection.
        /// </summary>
        private ArrayList columnCollection;
        private readonly ArrayList columnWidthCollection;
        private int msHeaderRow; //Height of the headers row
        private int msTotalColumnWidth; //Total width of all columns
        /// <summary>
        /// Persists across PrintPage calls so each page continues from the first row not yet
        /// printed.
        /// </summary>
        private int msCurrentRow; //Current row
        private bool doColumnHeadingRequest; //Do headings in printed page
        private bool doColumnLayoutRequest; //Compute column positions and widths
        /// <summary>
        /// Height of the row being printed plus padding; it is also the step yPos advances after
        /// each row.
        /// </summary>
        private int rowHeight;

        public RollCallForm()
        {
            // The collections are created before InitializeComponent so they exist even if the
            // localization below throws.
            this.columnCollection = new ArrayList();
            this.columnWidthCollection = new ArrayList();

            try
            {
                this.InitializeComponent();
                // Replaces the designer header texts with localized ones; the hidden entry-time
                // and duration columns keep their designer texts.
                this.participantColumn.HeaderText = Program.Lang("RollCallFormParticipantColumn");
                this.joinTimeColumn.HeaderText = Program.Lang("RollCallFormEntryTimeColumn");
                this.exitTimeColumn.HeaderText = Program.Lang("RollCallFormExitTimeColumn");
                this.parentDurationColumn.HeaderText = Program.Lang("RollCallFormClientDurationColumn");
                this.saveFileDialog.Filter = Program.Lang("RollCallFormFileDialogHTMLFilter");
                this.closeButton.Text = Program.Lang("GeneralClose");
                this.printButton.Text = Program.Lang("GeneralPrint");
                this.buttonSave.Text = Program.Lang("GeneralSave");
                this.Text = Program.Lang("RollCallFormTitle");
                this.TotalJoinedParticipants = Constants.Zero;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }
        /// <summary>
        /// Kept apart from the window's shown state: only Show, ShowDialog and SetVisibility write
        /// it, and inside this class this.Visible reads this property rather than the control's.
        /// </summary>
        public bool Visible { get; private set; }

        public int TotalJoinedParticipants
        {
            get
            {
                return this.totalJoinedParticipants;
            }
            set
            {
                this.totalJoinedParticipants = value;
            }
        }

        /// <summary>
        /// Counts grid rows, one per distinct display name, so a participant who rejoins is not
        /// counted twice.
        /// </summary>
        public int NumberParticipants
        {
            get
            {
                return this.dataGridView.Rows.Count;
            }
        }

        /// <summary>
        /// Looks up the row by exact, case-sensitive display name. A returning participant keeps
        /// the first join time in the visible column; only the hidden entry time restarts and the
        /// exit time clears, so the timer resumes counting. A new name gets a row whose first three
        /// cells are name, join time and entry time.
        /// </summary>
        public void ParticipantJoined(string displayName)
        {
            bool foundParticipant = false;
            int i = 0;

            while (i < this.dataGridView.Rows.Count)
            {
                if (this.dataGridView.Rows[i].Cells["participantColumn"].Value.ToString() == displayName)
                {
                    foundParticipant = true;
                    break;
                }
                i++;
            }

            if (foundParticipant)
            {
                // Restarting the hidden entry time means the gap since the earlier exit is not
                // added to the duration.
                this.dataGridView.Rows[i].Cells["entryTimeColumn"].Value = DateTime.Now;
                this.dataGridView.Rows[i].Cells["exitTimeColumn"].Value = null;
            }
            else
            {
                DataGridViewRowCollection rows = this.dataGridView.Rows;
                // Six values, one per column in grid order; the duration, exit and displayed
                // duration cells start null.
                object[] rowValues = new object[6];
                rowValues[0] = displayName;
                rowValues[1] = DateTime.Now;
                rowValues[2] = DateTime.Now;
                int index = rows.Add(rowValues);
                int quantity = this.TotalJoinedParticipants;
                this.TotalJoinedParticipants = quantity + 1;
            }
        }

        /// <summary>
        /// Names that have no row are ignored.
        /// </summary>
        public void ParticipantLeft(string displayName)
        {
            bool foundParticipant = false;
            int i = 0;

            while (i < this.dataGridView.Rows.Count)
            {
                if (this.dataGridView.Rows[i].Cells["participantColumn"].Value.ToString() == displayName)
                {
                    foundParticipant = true;
                    break;
                }
                i++;
            }

            if (foundParticipant)
            {
                DateTime Today = DateTime.Now;
                TimeSpan durationTime = TimeSpan.Zero;
                // The hidden duration cell holds the total from previous visits as a TimeSpan. It
                // is turned into text and parsed back, and a parse failure is reported and counted
                // as zero.
                object durationObject = this.dataGridView.Rows[i].Cells["durationColumn"].Value;
                if (durationObject != null)
                {
                    try
                    {
                        durationTime = TimeSpan.Parse(durationObject.ToString());
                    }
                    catch (Exception exc)
                    {
                        Program.HandleException(exc);
                    }
                }
                DateTime entryTime = Convert.ToDateTime(this.dataGridView.Rows[i].Cells["entryTimeColumn"].Value);
                // Example: 10 minutes from an earlier visit, entry at 10:00 and leaving at 10:30
                // gives 40 minutes.
                TimeSpan sum = durationTime + Today.Subtract(entryTime);
                this.dataGridView.Rows[i].Cells["exitTimeColumn"].Value = Today;
                this.dataGridView.Rows[i].Cells["durationColumn"].Value = sum;

                // Built from days, hours and minutes only, each formatted with
                // Constants.NumberSecondsDigits and joined by Constants.TimeSpanSeparator, so
                // seconds are dropped. For the 40-minute total the parts are 0, 0 and 40.
                this.dataGridView.Rows[i].Cells["parentDurationColumn"].Value = 
                        sum.Days.ToString(Constants.NumberSecondsDigits) 
                            + Constants.TimeSpanSeparator 
                                + sum.Hours.ToString(Constants.NumberSecondsDigits)
                                    + Constants.TimeSpanSeparator
                                        + sum.Minutes.ToString(Constants.NumberSecondsDigits);
            }
        }

        /// <summary>
        /// Runs once per print job before the first PrintPage call and resets the fields PrintPage
        /// carries from page to page; without it a second job would start after the last row of the
        /// first.
        /// </summary>
        private void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("PrintStarted"),
                                          LogType.Info, LoggedFor.Auditor);

                this.format = new StringFormat();
                this.format.Alignment = StringAlignment.Center;
                this.format.LineAlignment = StringAlignment.Center;
                this.format.Trimming = StringTrimming.EllipsisCharacter;

                this.columnCollection.Clear();
                this.columnWidthCollection.Clear();

                this.rowHeight = Constants.Zero;
                this.msCurrentRow = 0;

                this.doColumnLayoutRequest = true;
                this.doColumnHeadingRequest = true;

                this.msTotalColumnWidth = 0;

                // Only visible columns count, matching the columns PrintPage lays out; this total
                // later scales each column to the page width.
                foreach (DataGridViewColumn col in this.dataGridView.Columns)
                {
                    if (col.Visible)
                    {
                        this.msTotalColumnWidth += col.Width;
                    }
                }
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI,
                                          Program.Lang("AuditorButtonClickPrefix") + this.printButton.Text + Program.Lang("AuditorButtonClickSuffix"),
                                          LogType.Info, LoggedFor.Auditor);
                DialogResult result = this.printDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    LogManager.Log(LogSender.GUI, Program.Lang("PrintingRollCall"),
                                              LogType.Info, LoggedFor.Auditor);
                    this.printDocument.Print();
                    // Reached only when the dialog is confirmed and Print does not throw; the flag
                    // lets the next close skip the confirmation prompt.
                    this.isDoublePrinting = true;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        /// <summary>
        /// Draws as many rows as fit between the top and bottom margins, then sets HasMorePages so
        /// the printing system calls it again for the next page, which resumes at msCurrentRow.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("PrintingPage"),
                                          LogType.Info, LoggedFor.Auditor);

                // The page draws its own date beside the title, so the file's separator, date and line break stay empty.
                string title = string.Format(Program.Lang("RollCallFileTitle"), string.Empty, string.Empty, string.Empty);
                int startColumn, counter;

                // With right-to-left layout, columns are walked from the last index down; the loop
                // bounds i < Count && i >= 0 end the walk in either direction.
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    startColumn = this.dataGridView.Columns.Count - Constants.NumberOne;
                }
                else
                {
                    startColumn = Constants.Zero;
                }
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    counter = -Constants.NumberOne;
                }
                else
                {
                    counter = Constants.NumberOne;
                }

                Rectangle pageBounds = e.MarginBounds;
                int left = pageBounds.Left;
                int yPos = pageBounds.Top;
                bool hasMorePages = false;
                int columnWidth = Constants.Zero;

                // Column positions are computed once and reused on the following pages
                if (this.doColumnLayoutRequest)
                {
                    foreach (DataGridViewColumn tmpColumn in this.dataGridView.Columns)
                    {
                        if (tmpColumn.Visible)
                        {
                            // Scales the column's share of the grid width to the page width.
                            // Example: a 200-pixel column in 800 pixels of visible columns, on a
                            // 700-unit printable width, gets round(200 * 700 / 800) = 175.
                            double tmpWidth = ((double)tmpColumn.Width) / this.msTotalColumnWidth * this.msTotalColumnWidth;
                            columnWidth = (int)Math.Round(tmpWidth * ((double)pageBounds.Width / this.msTotalColumnWidth));

                            // Overwritten for each column, so the header row height comes from the
                            // last visible column measured, plus padding.
                            this.msHeaderRow = (int)e.Graphics.MeasureString(tmpColumn.HeaderText, tmpColumn.InheritedStyle.Font, columnWidth).Height + Constants.DoubleGap;

                            // Slots are stored left to right in grid column order, starting at the
                            // left margin.
                            this.columnCollection.Add(left);
                            this.columnWidthCollection.Add(columnWidth);
                            left += columnWidth;
                        }
                    }
                }

                while (this.msCurrentRow <= this.dataGridView.Rows.Count - Constants.NumberOne)
                {
                    DataGridViewRow gridViewRow = this.dataGridView.Rows[this.msCurrentRow];
                    this.rowHeight = gridViewRow.Height + Constants.DoubleGap;
                    int horizontalPosition = Constants.Zero;

                    // A row that would reach the bottom margin is left for the next page. The
                    // heading flag makes that page draw the title, date and headers again, while
                    // the layout from the first page is kept.
                    if (yPos + this.rowHeight >= pageBounds.Top + pageBounds.Height)
                    {
                        this.doColumnHeadingRequest = true;
                        this.doColumnLayoutRequest = false;
                        hasMorePages = true;
                        break;
                    }

                    // Headers are drawn after the fit check, so each page shows them before its
                    // first row.
                    if (this.doColumnHeadingRequest)
                    {
                        Font titleFont = new Font(this.dataGridView.Font, FontStyle.Bold);
                        SizeF titleSize = e.Graphics.MeasureString(title, titleFont, pageBounds.Width);
                        // The title and date sit above the top margin, with the title at the left
                        // and the current date right-aligned.
                        e.Graphics.DrawString(title, titleFont, Brushes.Black, pageBounds.Left, pageBounds.Top - titleSize.Height - Constants.Gap);

                        string date = Convert.ToString(DateTime.Now);
                        Font dateFont = new Font(this.dataGridView.Font, FontStyle.Regular);
                        SizeF dateSize = e.Graphics.MeasureString(date, dateFont, pageBounds.Width);
                        e.Graphics.DrawString(date, dateFont, Brushes.Black, pageBounds.Left + (pageBounds.Width - dateSize.Width), pageBounds.Top - titleSize.Height - Constants.Gap);

                        yPos = pageBounds.Top;

                        // horizontalPosition counts slots from the left margin whatever the walk
                        // direction, so with right-to-left the last visible column is drawn in the
                        // leftmost slot.
                        for (int i = startColumn; i < this.dataGridView.Columns.Count && i >= Constants.Zero; i += counter)
                        {
                            DataGridViewColumn headerColumn = this.dataGridView.Columns[i];

                            if (headerColumn.Visible)
                            {
                                Rectangle headerBounds = new Rectangle((int)this.columnCollection[horizontalPosition], yPos,
                                                                       (int)this.columnWidthCollection[horizontalPosition], this.msHeaderRow);
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), headerBounds);
                                e.Graphics.DrawRectangle(Pens.Black, headerBounds);
                                e.Graphics.DrawString(headerColumn.HeaderText, headerColumn.InheritedStyle.Font,
                                                      new SolidBrush(headerColumn.InheritedStyle.ForeColor), headerBounds, this.format);
                                horizontalPosition++;
                            }
                        }

                        this.doColumnHeadingRequest = false;
                        yPos += this.msHeaderRow;
                    }

                    horizontalPosition = Constants.Zero;

                    for (int i = startColumn; i < gridViewRow.Cells.Count && i >= Constants.Zero; i += counter)
                    {
                        DataGridViewCell gridViewCell = gridViewRow.Cells[i];

                        if (gridViewCell.Visible)
                        {
                            Rectangle cellBounds = new Rectangle((int)this.columnCollection[horizontalPosition], yPos,
                                                                 (int)this.columnWidthCollection[horizontalPosition], this.rowHeight);
                            // Null cells get only a border. Dates are printed with
                            // DateTime.ToString in the current culture, not with the grid's column
                            // format.
                            if (gridViewCell.Value != null)
                            {
                                string value;
                                if (gridViewCell.Value is DateTime)
                                {
                                    DateTime aDate = (DateTime)gridViewCell.Value;
                                    value = aDate.ToString();
                                }
                                else
                                {
                                    value = gridViewCell.Value.ToString();
                                }
                                e.Graphics.DrawString(value, gridViewCell.InheritedStyle.Font,
                                                      new SolidBrush(gridViewCell.InheritedStyle.ForeColor), cellBounds, this.format);
                            }
                            e.Graphics.DrawRectangle(Pens.Black, cellBounds);
                            horizontalPosition++;
                        }
                    }
                    // The shared row index advances before the next iteration, so a page break
                    // there resumes at the right row.
                    this.msCurrentRow++;
                    yPos += this.rowHeight;
                }

                LogManager.Log(LogSender.GUI, Program.Lang("PagePrinted"),
                                          LogType.Info, LoggedFor.Auditor);

                if (hasMorePages)
                {
                    LogManager.Log(LogSender.GUI, Program.Lang("PrintingNextPage"),
                                              LogType.Info, LoggedFor.Auditor);
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        /// <summary>
        /// Closing is always cancelled first, so the form is hidden and kept for reuse. When
        /// CanShowPrintAndSaveButtons is false, the list is cleared on close; unless a print or
        /// save already happened, the user is asked first, and a Cancel answer lets the close go
        /// through with the list and window left as they are. When it is true, the rows stay and
        /// the form is only hidden.
        /// </summary>
        private void RollCallForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                e.Cancel = true;

                if (!ApplicationInstance.CanShowPrintAndSaveButtons())
                {
                    if(!this.isDoublePrinting)
                    {
                        if(!this.isFormClosingForSave)
                        {
                            if(MessageBoxForm.Show(
                                Program.Lang("GeneralCloseWarning"),
                                Program.Lang("RollCallFormTitle")) == DialogResult.Cancel)
                            {
                                e.Cancel = false;
                                return;
                            }
                        }
                    }

                    this.ClearList();
                }
                
                this.Hide();

                LogManager.Log(LogSender.GUI, Program.Lang("AuditorContextMenu_RollCall_Close"),
                                          LogType.Info, LoggedFor.Auditor);
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        /// <summary>
        /// Clear list of items and change totalmeetingparticipants to zero
        /// </summary>
        public void ClearList()
        {
            try
            {
                // Resets both the rows and the joined counter, so NumberParticipants and
                // TotalJoinedParticipants both start again at zero.
                this.dataGridView.Rows.Clear();
                this.TotalJoinedParticipants = Constants.Zero;

                LogManager.Log(LogSender.GUI, Program.Lang("AuditorContextMenu_RollCall_ClearList"),
                                          LogType.Info, LoggedFor.Auditor);
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        /// <summary>
        /// On each tick (3000 ms in the designer), and only when CanShowPrintAndSaveButtons is
        /// true, recomputes the shown duration of participants still present. The hidden duration
        /// total is not written here, so it changes only when a participant leaves.
        /// </summary>
        private void TimerUpdate_Tick(object sender, EventArgs e)
        {
            try
            {
                if (ApplicationInstance.CanShowPrintAndSaveButtons())
                {
                    // Moves through all Participants
                    for (int index = 0; index < this.dataGridView.Rows.Count; index++)
                    {
                        // We only update the Duration if they have not left yet
                        if (this.dataGridView.Rows[index].Cells["exitTimeColumn"].Value == null)
                        {
                            TimeSpan durationTime = TimeSpan.Zero;
                            object durationObject = this.dataGridView.Rows[index].Cells["durationColumn"].Value;
                            if (durationObject != null)
                            {
                                try
                                {
                                    durationTime = TimeSpan.Parse(durationObject.ToString());
                                }
                                catch (Exception exc)
                                {
                                    Program.HandleException(exc);
                                }
                            }
                            DateTime entryTime = Convert.ToDateTime(this.dataGridView.Rows[index].Cells["entryTimeColumn"].Value);
                            // Example: 10 minutes stored and entry at 10:00, so a tick at 10:05
                            // shows the parts 0, 0 and 15.
                            TimeSpan sum = durationTime + DateTime.Now.Subtract(entryTime);

                            this.dataGridView.Rows[index].Cells["parentDurationColumn"].Value =
                                sum.Days.ToString(Constants.NumberSecondsDigits)
                                    + Constants.TimeSpanSeparator
                                        + sum.Hours.ToString(Constants.NumberSecondsDigits)
                                            + Constants.TimeSpanSeparator
                                                + sum.Minutes.ToString(Constants.NumberSecondsDigits);
                        }
                    }   
                }
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        /// <summary>
        /// Logs only when the custom Visible property is true, which Show and ShowDialog set before
        /// the window appears.
        /// </summary>
        private void RollCallForm_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    LogManager.Log(LogSender.GUI, Program.Lang("AuditorContextMenu_RollCall_Show"),
                                          LogType.Info, LoggedFor.Auditor);                   
                }
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        /// <summary>
        /// Shows the Roll Call form as a non modal form.
        /// </summary>
        public new void Show()
        {
            // Set before base.Show, so the VisibleChanged handler raised while showing sees true.
            this.Visible = true;
            base.Show();
        }

        /// <summary>
        /// Shows the Roll Call form as a modal form.
        /// </summary>
        public new void ShowDialog()
        {
            this.Visible = true;
            // Blocks until the dialog closes; the result is not passed back to the caller.
            DialogResult result = base.ShowDialog();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }

        /// <summary>
        /// Changes only the custom flag, not whether the window is shown.
        /// </summary>
        public void SetVisibility(bool visible)
        {
            this.Visible = visible;
        }

        /// <summary>
        /// Writes the grid as HTML built from localized and Constants pieces, then opens the file
        /// with the shell's associated program. Columns follow the same right-to-left order as
        /// printing. Each row starts with Constants.HtmlNewLine, and each visible cell's text is
        /// HTML-encoded and followed by Constants.DoubleLine. Nothing is written if the dialog is
        /// cancelled.
        /// </summary>
        private void SaveFile()
        {
            LogManager.Log(LogSender.GUI,
                                      Program.Lang("AuditorButtonClickPrefix") + this.closeButton.Text + Program.Lang("AuditorButtonClickSuffix"),
                                      LogType.Info, LoggedFor.Auditor);

            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                LogManager.Log(LogSender.GUI, Program.Lang("PreparingFile"),
                                      LogType.Info, LoggedFor.Auditor);

                int startIndex;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    startIndex = this.dataGridView.Columns.Count - Constants.NumberOne;
                }
                else
                {
                    startIndex = Constants.Zero;
                }
                int counter = this.RightToLeft == RightToLeft.Yes ? -Constants.NumberOne : Constants.NumberOne;
                string date = Convert.ToString(DateTime.Now);
                // The title template takes a separator, the current date and a line break.
                string message = string.Format(Program.Lang("RollCallFileTitle"),
                                               Constants.DoubleLine, date, Constants.HtmlNewLine);

                for (int index = startIndex; index < this.dataGridView.Columns.Count && index >= Constants.Zero; index += counter)
                {
                    if (dataGridView.Columns[index].Visible)
                    {
                        message = message + dataGridView.Columns[index].HeaderText + Constants.DoubleLine;
                    }
                }
                for (int index = Constants.Zero; index < this.dataGridView.Rows.Count; index++)
                {
                    DataGridViewRow row = this.dataGridView.Rows[index];
                    message += Constants.HtmlNewLine;
                    for (int i = startIndex; i < row.Cells.Count && i >= Constants.Zero; i += counter)
                    {
                        DataGridViewCell cell = row.Cells[i];
                        if (cell.Visible)
                        {
                            if (cell.Value != null)
                            {
                                string stringCell;
                                if (cell.Value is DateTime)
                                {
                                    DateTime cellDate = (DateTime)cell.Value;
                                    stringCell = cellDate.ToString();
                                }
                                else
                                {
                                    stringCell = cell.Value.ToString();
                                }
                                message = message + System.Net.WebUtility.HtmlEncode(stringCell) + Constants.DoubleLine;
                            }
                            else
                            {
                                // Null cells still get their separator, so later cells stay in
                                // their columns.
                                message = message + Constants.DoubleLine;
                            }
                        }
                    }
                }

                LogManager.Log(LogSender.GUI, Program.Lang("SavingFile"),
                                    LogType.Info, LoggedFor.Auditor);
                // Overwrites any existing file at the chosen path.
                File.WriteAllText(this.saveFileDialog.FileName, message, System.Text.Encoding.UTF8);
                LogManager.Log(LogSender.GUI, Program.Lang("FileSaved"),
                                      LogType.Info, LoggedFor.Auditor);

                // Marks the save, so the Close that follows skips the confirmation prompt.
                this.isFormClosingForSave = true;
                Process opening = Process.Start(this.saveFileDialog.FileName);
                LogManager.Log(LogSender.GUI, Program.Lang("OpeningFile"),
                                      LogType.Info, LoggedFor.Auditor);
            }
        }

        /// <summary>
        /// Close runs after SaveFile whether or not the dialog was confirmed, but only a confirmed
        /// save sets the flag that skips the prompt. An exception from SaveFile skips the Close.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveFile();
                this.Close();
            }
            catch (Exception exc)
            {
                Program.HandleException(exc);
            }
        }
    }
}
