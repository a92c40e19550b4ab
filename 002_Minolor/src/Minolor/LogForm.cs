/*
 * A Windows Forms window that lists log events in a grid, one row per event. The constructor
 * builds five columns and stores _LogEvent in LogManager.logEvent. Each call to it starts a new
 * thread that hands the row work to Program.Invoke with this form. _LogEventForThread filters by
 * the application combo box, drops the oldest row past _COMMON_SIZES.STRINGS_LENGTH, styles the
 * new row by origin and type, and can scroll to it. Committing a combo selection other than the
 * first item deletes rows whose App cell differs. Every stage sends exceptions to
 * Program.HandleThreadException or Program.HandleException.
 */
namespace Minolor
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Threading;
   using System.Windows.Forms;
   using Minolor.Infrastructure.Log;
   
   public class LogForm : Form
   {
      private IContainer components;
      private DataGridView _dgv_events;
      private Panel _pnl_log_events;
      private ComboBox _cbx_app;
      private Label _lbl_app;
      private CheckBox _chb_auto_scroll;

      public LogForm()
      {
         try
         {
            InitializeComponent();

            _dgv_events.Columns.Add("Resource", "Resource");
            _dgv_events.Columns.Add("Sender", "Sender");
            _dgv_events.Columns.Add("Type", "Type");
            // The Message index is kept for the sizing loop below. Column order matters: the
            // values in Rows.Add are matched to columns by position, and the filter handler reads
            // column 4, the App column.
            int _columnLog = _dgv_events.Columns.Add("Message", "Message");
            _dgv_events.Columns.Add("App", "App");

            for (int _iSearch = 0; _iSearch < _dgv_events.ColumnCount; ++_iSearch)
            {
               if (_iSearch == _columnLog)
               {
                  // Message measures only displayed cells, while every other column measures all
                  // cells.
                  _dgv_events.Columns[_iSearch].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
               }
               else
               {
                  _dgv_events.Columns[_iSearch].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
               }
            }

            // Index 0 is the "All" item added in InitializeComponent, which lets every event
            // through.
            _cbx_app.SelectedIndex = 0;

            // This assignment replaces whatever delegate LogManager.logEvent held before, so only
            // this form receives events afterwards.
            LogManager.logEvent = new LogManager.LogDelegate(_LogEvent);
         }
         catch (ThreadAbortException)
         {
            Program.HandleThreadException();
         }
         catch (Exception ex)
         {
            Program.HandleException(ex);
         }
      }

      /// <summary>
      /// Returns as soon as the thread starts, without waiting for the row. Rows from separate
      /// calls are therefore not guaranteed to appear in the order they were logged.
      /// </summary>
      private void _LogEvent(String _resource, LogSender _requester,
        String _logMessage, LogType _logType, LoggedFor _loggedFor)
      {
         try
         {
            // Add a row in the table
            Thread _logEventThread = new Thread(() =>
            {
               try
               {
                  Program.Invoke(this, () =>
                  {
                     try
                     {
                        _LogEventForThread(_resource, _requester, _logMessage, 
                           _logType, _loggedFor);
                     }
                     catch (ThreadAbortException)
                     {
                        Program.HandleThreadException();
                     }
                     catch (Exception ex)
                     {
                        Program.HandleException(ex);
                     }
                  });
               }
               catch (ThreadAbortException)
               {
                  Program.HandleThreadException();
               }
               catch (Exception ex)
               {
                  Program.HandleException(ex);
               }
            });

            _logEventThread.Start();
         }
         catch (ThreadAbortException)
         {
            Program.HandleThreadException();
         }
         catch (Exception ex)
         {
            Program.HandleException(ex);
         }
      }

      private void _LogEventForThread(String _resource, LogSender _requester,
         String _logMessage, LogType _logType, LoggedFor _loggedFor)
      {
         try
         {
            // Past index 0, the match is a substring test on the combo text. For example, text
            // "Server" passes events whose _loggedFor prints as "Server".
            if((_cbx_app.SelectedIndex == 0) || 
               (_cbx_app.Text.Contains(_loggedFor.ToString())))
            {
               // The check runs before the add, so the grid holds at most STRINGS_LENGTH + 1 rows,
               // with the oldest row removed first.
               if (_dgv_events.Rows.Count > _COMMON_SIZES.STRINGS_LENGTH)
                  _dgv_events.Rows.Remove(_dgv_events.Rows[0]);

               _dgv_events.Rows.Add(_resource, _requester, _logType, _logMessage, _loggedFor);

               // Get the last line
               var _lastLine = _dgv_events.Rows[_dgv_events.Rows.Count - 1];

               // The height is multiplied by the number of '\n'-separated pieces. "a\nb\nc" gives
               // 3 and triples the height, and a trailing '\n' adds one more.
               _lastLine.Height = _lastLine.Height *
                  _logMessage.Split(new char[] { '\n' }).Length;

               // Update the style for this line according to
               // the origin and the type of event
               if (_loggedFor == LoggedFor.Server)
               {
                  _lastLine.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                  _lastLine.DefaultCellStyle.BackColor = ColorPersonalization.BackgroundGridLogError;
               }

               switch (_logType)
               {
                  case LogType.Trace:
                  {
                     _lastLine.DefaultCellStyle.BackColor = ColorPersonalization.BackgroundForm;
                     break;
                  }
                  case LogType.Info:
                  {
                     _lastLine.DefaultCellStyle.BackColor = ColorPersonalization.BackgroundLogText;
                     _lastLine.DefaultCellStyle.ForeColor = ColorPersonalization.ForegroundText;
                     break;
                  }
                  case LogType.Warning:
                  {
                     _lastLine.DefaultCellStyle.BackColor = ColorPersonalization.BackgroundText;
                     _lastLine.DefaultCellStyle.ForeColor = ColorPersonalization.ForegroundText;
                     break;
                  }
               }

               // Move to the last line
               if (_chb_auto_scroll.Checked)
               {
                  // The checkbox starts checked in InitializeComponent.
                  _dgv_events.FirstDisplayedScrollingRowIndex = (_dgv_events.Rows.Count - 1);
               }
            }
         }
         catch (ThreadAbortException)
         {
            Program.HandleThreadException();
         }
         catch (Exception ex)
         {
            Program.HandleException(ex);
         }
      }

      private void _cbx_app_SelectionChangeCommitted(Object _sender, EventArgs _e)
      {
         try
         {
            // Choosing "All" deletes nothing and does not restore rows removed earlier.
            if (_cbx_app.SelectedIndex > 0)
            {
               for (int i = 0; (i < _dgv_events.Rows.Count); ++i)
               {
                  // Unlike the substring test on incoming events, this is an exact text comparison
                  // against the App cell.
                  if (_cbx_app.Text != Convert.ToString(_dgv_events[4, i].Value).ToString())
                  {
                     _dgv_events.Rows.RemoveAt(i);
                     // RemoveAt shifts the next row into index i, so i is stepped back to check
                     // that row too.
                     --i;
                  }
               }
            }
         }
         catch (ThreadAbortException)
         {
            Program.HandleThreadException();
         }
         catch (Exception ex)
         {
            Program.HandleException(ex);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
               components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         DataGridViewCellStyle _rowsStyle = new DataGridViewCellStyle();
         _dgv_events = new DataGridView();
         _pnl_log_events = new Panel();
         _cbx_app = new ComboBox();
         _lbl_app = new Label();
         _chb_auto_scroll = new CheckBox();
         ((ISupportInitialize)_dgv_events).BeginInit();
         _pnl_log_events.SuspendLayout();
         SuspendLayout();
         // 
         // _dgv_events
         // 
         _dgv_events.AllowUserToAddRows = false;
         _dgv_events.AllowUserToDeleteRows = false;
         _dgv_events.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         _dgv_events.Dock = DockStyle.Fill;
         _dgv_events.Location = new Point(0, 0);
         _dgv_events.Name = "_dgv_events";
         _dgv_events.ReadOnly = true;
         _dgv_events.RowHeadersVisible = false;
         _rowsStyle.WrapMode = DataGridViewTriState.True;
         _dgv_events.RowsDefaultCellStyle = _rowsStyle;
         _dgv_events.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
         _dgv_events.Size = new Size(784, 521);
         _dgv_events.TabIndex = 0;
         // 
         // _pnl_log_events
         // 
         _pnl_log_events.Controls.Add(_chb_auto_scroll);
         _pnl_log_events.Controls.Add(_cbx_app);
         _pnl_log_events.Controls.Add(_lbl_app);
         _pnl_log_events.Dock = DockStyle.Bottom;
         _pnl_log_events.Location = new Point(0, 521);
         _pnl_log_events.Name = "_pnl_log_events";
         _pnl_log_events.Size = new Size(784, 40);
         _pnl_log_events.TabIndex = 1;
         // 
         // _cbx_app
         // 
         _cbx_app.DropDownStyle = ComboBoxStyle.DropDownList;
         _cbx_app.FormattingEnabled = true;
         _cbx_app.Items.AddRange(new object[] {
            "All"});
         _cbx_app.Location = new Point(90, 10);
         _cbx_app.Name = "_cbx_app";
         _cbx_app.Size = new Size(200, 21);
         _cbx_app.TabIndex = 1;
         _cbx_app.SelectionChangeCommitted += new EventHandler(_cbx_app_SelectionChangeCommitted);
         // 
         // _lbl_app
         // 
         _lbl_app.AutoSize = true;
         _lbl_app.Location = new Point(12, 13);
         _lbl_app.Name = "_lbl_app";
         _lbl_app.Size = new Size(62, 13);
         _lbl_app.TabIndex = 0;
         _lbl_app.Text = "Application";
         // 
         // _chb_auto_scroll
         // 
         _chb_auto_scroll.AutoSize = true;
         _chb_auto_scroll.Checked = true;
         _chb_auto_scroll.CheckState = CheckState.Checked;
         _chb_auto_scroll.Location = new Point(310, 12);
         _chb_auto_scroll.Name = "_chb_auto_scroll";
         _chb_auto_scroll.Size = new Size(77, 17);
         _chb_auto_scroll.TabIndex = 2;
         _chb_auto_scroll.Text = "Auto scroll";
         _chb_auto_scroll.UseVisualStyleBackColor = true;
         // 
         // LogForm
         // 
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(784, 561);
         Controls.Add(_dgv_events);
         Controls.Add(_pnl_log_events);
         Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         Name = "LogForm";
         Text = "Log events";
         ((ISupportInitialize)_dgv_events).EndInit();
         _pnl_log_events.ResumeLayout(false);
         _pnl_log_events.PerformLayout();
         ResumeLayout(false);
      }
   }
}
