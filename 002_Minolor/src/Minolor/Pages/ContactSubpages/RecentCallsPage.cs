/*
 * Shows the signed-in user's recent calls in a four-column list and places a direct call to the
 * extension of a double-clicked row. The list is rebuilt from the recent-call manager each time
 * the control becomes visible, so it does not change while it is on screen. A double click sets
 * the conference status, the call source, the conference flag and the join type before it starts
 * the call. Both handlers pass any exception to the program's handlers, so none leaves the UI
 * event.
 */
using Minolor.Business.RecentCall;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Minolor.Pages.ContactSubpages
{
    /// <summary>
    /// The contact page's recent-calls tab: the signed-in user's missed and received calls,
    /// newest first, read again each time the tab is shown (kept under the name the user signed in
    /// with, as GUI_VidyoClientAPI records them). A double click calls the number back.
    /// </summary>
    public class RecentCallsPage : UserControl
    {
        private readonly ContactPage owner;
        private readonly MainPage parent;
        private ListView callsList;

        public RecentCallsPage(ContactPage owner, MainPage parent)
        {
            this.owner = owner;
            this.parent = parent;
            InitializeComponent();
            // InitializeComponent creates the columns with fixed English captions, and these lines
            // then replace them with translated text. Indexes 0 to 3 rely on the order in which
            // the columns are added there.
            callsList.Columns[0].Text = Program.Lang("Name");
            callsList.Columns[1].Text = Program.Lang("Extension");
            callsList.Columns[2].Text = Program.Lang("Call_Type");
            callsList.Columns[3].Text = Program.Lang("Date");
        }

        private void RecentCallsPage_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged also fires when the control is hidden, and only the showing case
                // reloads the list.
                if (!Visible)
                    return;
                callsList.BeginUpdate();
                callsList.Items.Clear();
                foreach (CallEntity call in ContainerFacade.GetRecentCallManager().GetRecentCalls(Program.login_information.UserName))
                {
                    // Column 1 holds the call's entityID, and the double-click handler reads it
                    // back as the number to call.
                    callsList.Items.Add(new ListViewItem(new string[] { call.DisplayName, call.entityID, Program.Lang(call.type.ToString()), call.date.ToString() }));
                }
                callsList.EndUpdate();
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

        private void CallsList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one row is selected. A double click on empty
                // space selects none and does nothing.
                if (callsList.SelectedItems.Count == 0)
                    return;
                CacheManager.SetConferenceStatus(ConferenceStatus.Calling);
                MinolorClient.UserCall.CallSource = callsList.SelectedItems[0].SubItems[1].Text;
                MinolorClient.UserCall.IsConfrenceCall = false;
                CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.DirectCall);
                Program.userCall.Call();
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

        private void InitializeComponent()
        {
            this.callsList = new ListView();
            this.SuspendLayout();
            this.callsList.Dock = DockStyle.Fill;
            this.callsList.View = View.Details;
            this.callsList.FullRowSelect = true;
            this.callsList.MultiSelect = false;
            this.callsList.Columns.Add("Name", 250);
            this.callsList.Columns.Add("Extension", 120);
            this.callsList.Columns.Add("Type", 120);
            this.callsList.Columns.Add("Date", 180);
            this.callsList.DoubleClick += new EventHandler(this.CallsList_DoubleClick);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.callsList);
            this.Name = "RecentCallsPage";
            this.Size = new System.Drawing.Size(792, 514);
            this.VisibleChanged += new EventHandler(this.RecentCallsPage_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
