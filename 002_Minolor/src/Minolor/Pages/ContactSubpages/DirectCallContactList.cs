using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Minolor.Pages.ContactSubpages
{
    /// <summary>
    /// The contact page's contacts tab: a search box over the directory and the users found, with
    /// their presence; an empty box lists the whole directory. A double click opens the contact's
    /// card (call and chat buttons).
    /// </summary>
    public class DirectCallContactList : UserControl
    {
        private readonly MainPage parent;
        private List<Entity> contacts = new List<Entity>();
        private TextBox searchBox;
        private ListView contactsList;
        private FloatingForm card;

        public DirectCallContactList(MainPage parent)
        {
            this.parent = parent;
            InitializeComponent();
            contactsList.Columns[0].Text = Program.Lang("Name");
            contactsList.Columns[1].Text = Program.Lang("Extension");
            contactsList.Columns[2].Text = Program.Lang("STATUS");
        }

        /// <summary>
        /// Each time the tab shows, the list is searched again, so presence is up to date.
        /// </summary>
        private void DirectCallContactList_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                SearchBox_TextChanged(sender, e);
        }

        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SearchUser.Instance.CancelSearch();
                SearchUser.Instance.GetSearchResultAsync(searchBox.Text.Trim(), new SearchUser.OnSearchCompleted(ShowContacts), 0, true, false);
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
        /// The search reply (off the UI thread), with the time it took on the status line; a zero
        /// time carries no list, a null list (no answer from the portal) leaves the list as it is.
        /// </summary>
        private void ShowContacts(List<Entity> entities, TimeSpan searchTime)
        {
            Program.Invoke(this, delegate
            {
                if (searchTime == TimeSpan.Zero)
                {
                    parent.HideSearchTime();
                    return;
                }
                parent.ShowSearchTime(searchTime.TotalMilliseconds);
                if (entities == null)
                    return;
                contacts = entities;
                contactsList.BeginUpdate();
                contactsList.Items.Clear();
                foreach (Entity entity in entities)
                    contactsList.Items.Add(new ListViewItem(new string[] { entity.displayName, entity.extension, Program.Lang(entity.Presence_State.ToString()) }));
                contactsList.EndUpdate();
            });
        }

        private void ContactsList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (contactsList.SelectedIndices.Count == 0)
                    return;
                // One card at a time; it closes when it loses the focus.
                if (card != null)
                    card.Dispose();
                card = new FloatingForm(contacts[contactsList.SelectedIndices[0]]);
                card.closeOnDeactive = true;
                card.Location = contactsList.PointToScreen(System.Drawing.Point.Empty);
                card.Show();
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
            this.searchBox = new TextBox();
            this.contactsList = new ListView();
            this.SuspendLayout();
            this.searchBox.Dock = DockStyle.Top;
            this.searchBox.TextChanged += new EventHandler(this.SearchBox_TextChanged);
            this.contactsList.Dock = DockStyle.Fill;
            this.contactsList.View = View.Details;
            this.contactsList.FullRowSelect = true;
            this.contactsList.MultiSelect = false;
            this.contactsList.Columns.Add("Name", 300);
            this.contactsList.Columns.Add("Extension", 150);
            this.contactsList.Columns.Add("Status", 150);
            this.contactsList.DoubleClick += new EventHandler(this.ContactsList_DoubleClick);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.contactsList);
            this.Controls.Add(this.searchBox);
            this.Name = "DirectCallContactList";
            this.Size = new System.Drawing.Size(792, 514);
            this.VisibleChanged += new EventHandler(this.DirectCallContactList_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
