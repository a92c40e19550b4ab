/*
 * Exercises the contact list, recent-call list and chat pages against the in-memory portal that
 * TestPortal.SignIn fills. Each test first sets the static Program fields the pages read: client,
 * own entity, IM manager, working folder and language. This lets the pages be built without the
 * program's own start. Tests that show windows call Settle to pump the message loop, so that
 * searches and invoked updates reach the controls before the assertions read them.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Minolor.Business.RecentCall;
using Minolor.Pages.ContactSubpages;
using Minolor.Pages.FloatingSubpages;
using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using Xunit;

namespace Minolor.Tests
{
    /// <summary>
    /// Every test class joins this one collection because each overwrites the same static Program
    /// fields.
    /// </summary>
    [Collection("Program state")]
    public class ContactsTests
    {
        /// <summary>
        /// Signs alice in on a directory of three users, as the program does before MainPage shows.
        /// </summary>
        private static void SignIn()
        {
            Program.bugReport = false;
            Program.login_information.UserName = "alice";
            Entity me;
            // TestPortal.SignIn returns the client and, through the out argument, the signed-in
            // entity; the presence attributes become the statuses the contact-list test expects.
            Program.client = TestPortal.SignIn(
                "<user entityID='1' name='alice' password='a1' displayName='Alice Brown' extension='1001' presence='Online'/>" +
                "<user entityID='2' name='bob' password='b1' displayName='Bob Green' extension='1002' presence='Busy'/>" +
                "<user entityID='3' name='carol' password='c1' displayName='Carol White' extension='1003' presence='Offline'/>", out me);
            Program.client.InitializeDataBase();
            Program.myEntity = me;
            // The instance is not kept, so only what its constructor does with the client matters
            // here.
            new SearchUser(Program.client);
            // The IM manager is built on TestPortal.Engine; MessageTheEngineCannotDeliverIsNotKept
            // depends on that engine refusing delivery.
            Program.iMManager = new A.GUI_IMManager(Program.client, new TestPortal.Engine());
            // A fresh folder on each call keeps one test's language file from leaking into the
            // next.
            string folder = InfrastructureTests.NewFolder();
            Program.CurrentDirectory = folder + Path.DirectorySeparatorChar;
            Program.language = "English";
            // Each of the four ids becomes a Text element whose text is the id itself, so
            // assertions can compare raw ids such as ONLINE or SEARCH_TIME.
            File.WriteAllText(Path.Combine(folder, "English.lng"), "<Language><Info><name>English</name><culture>en-US</culture><version>1</version><rtl>false</rtl><calendar>Gregorian</calendar></Info>" +
                string.Concat(new[] { "ONLINE", "BUSY", "OFFLINE", "SEARCH_TIME" }.Select(id => "<Text><id>" + id + "</id><text>" + id + "</text></Text>")) + "</Language>");
            // ReadLanguage loads from CurrentDirectory, so it must run after the folder is set and
            // the file written.
            Program.ReadLanguage();
        }

        /// <summary>
        /// Collects matching descendants with the deepest ones first: for a child A of type T that
        /// holds a B of type T, All returns B then A, because each child's subtree is listed before
        /// the direct children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> All<T>(Control control) where T : Control
        {
            return control.Controls.Cast<Control>().SelectMany(All<T>).Concat(control.Controls.OfType<T>());
        }

        /// <summary>
        /// Built locally rather than read from the directory; the chat tests key messages by its
        /// displayName.
        /// </summary>
        private static readonly Entity Bob = new Entity { name = "bob", displayName = "Bob Green", extension = "1002", memberStatus = MemberStatus.Online };

        /// <summary>
        /// Takes the first in All's order, so a nested match wins over a direct child; it throws
        /// InvalidOperationException when nothing matches.
        /// </summary>
        private static T Find<T>(Control control) where T : Control
        {
            return All<T>(control).First();
        }

        /// <summary>
        /// Sub-items are joined by commas and rows by semicolons: two rows give "Alice
        /// Brown,1001,ONLINE;Bob Green,1002,BUSY", and an empty list gives "".
        /// </summary>
        private static string Rows(ListView list)
        {
            return string.Join(";", list.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
        }

        /// <summary>
        /// Waits for the searches and Program.Invoke calls that the page queued on the UI thread.
        /// </summary>
        private static void Settle()
        {
            // Twenty rounds of 50 ms give about one second of pumping, and no condition is
            // checked.
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        [Fact]
        public void ContactListSearchesTheDirectoryAndShowsPresenceAndSearchTime()
        {
            SignIn();
            using (Form form = new Form())
            using (MainPage main = new MainPage())
            {
                form.Controls.Add(main);
                form.Show();
                // Opening the contacts page starts the directory search; its rows are only read
                // after Settle.
                main.ContactsButton.PerformClick();
                ListView list = Find<ListView>(main.contactPage);
                Settle();
                // Presence shows as the language id for each state, in the order the directory
                // lists the users.
                Assert.Equal("Alice Brown,1001,ONLINE;Bob Green,1002,BUSY;Carol White,1003,OFFLINE", Rows(list));
                Assert.StartsWith("SEARCH_TIME", main.status.Text);
                // Setting Text alone starts the new search, here matching by extension.
                Find<TextBox>(main.contactPage).Text = "1002";
                Settle();
                Assert.Equal("Bob Green,1002,BUSY", Rows(list));
                Find<TextBox>(main.contactPage).Text = "nobody";
                Settle();
                Assert.Equal("", Rows(list));
            }
        }

        [Fact]
        public void RecentCallsShowTheSignedInUsersCallsNewestFirst()
        {
            SignIn();
            // Only the two calls logged for the signed-in user should show, newest first; the
            // third belongs to another user.
            RecentCallManager calls = ContainerFacade.GetRecentCallManager();
            calls.AddMissedCall("Bob Green", "1002", new DateTime(2026, 12, 1), "alice");
            calls.AddReceivedCall("Carol White", "1003", new DateTime(2026, 12, 2), "alice");
            calls.AddReceivedCall("Dave Black", "1004", new DateTime(2026, 12, 3), "bob");
            using (Form form = new Form())
            {
                RecentCallsPage page = new RecentCallsPage(null, null);
                form.Controls.Add(page);
                form.Show();
                // Each row gives its name and number from sub-items 0 and 1, so the expected
                // string pairs them row by row.
                Assert.Equal("Carol White,1003,Bob Green,1002", string.Join(",", page.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().SelectMany(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text })));
            }
        }

        [Fact]
        public void ArrivingMessageShowsInTheContactsChatAndCountsUnreadUntilTheChatShows()
        {
            SignIn();
            using (FloatingForm card = new FloatingForm(Bob))
            {
                // This message arrives before the chat page has shown, so it counts as unread.
                Program.iMManager.MessageArrived("Bob Green", "hello");
                Assert.Equal(1, Program.iMManager.UnreadCount);
                // Showing the chat page resets the unread count to zero.
                card.ShowChatPage();
                Assert.Equal(0, Program.iMManager.UnreadCount);
                Program.iMManager.MessageArrived("Bob Green", "are you there?");
                Program.iMManager.MessageArrived("Carol White", "hi");
                // The chat box keeps only this contact's lines, each as "name: text" plus a
                // newline; the other user's message is not in it.
                Assert.Equal("Bob Green: hello\nBob Green: are you there?\n", Find<RichTextBox>(card.chatPage).Text);
                // Both later messages count, the contact's and the other user's, so the count goes
                // from 0 to 2.
                Assert.Equal(2, Program.iMManager.UnreadCount);
            }
        }

        [Fact]
        public void MessageTheEngineCannotDeliverIsNotKept()
        {
            SignIn();
            // Made without a form; its controls are reached through All and Find.
            chatPage chat = new chatPage(Bob);
            Find<TextBox>(chat).Text = "hello";
            All<GreenButton>(chat).First(b => b.Text == Program.Lang("Send")).PerformClick();
            // The chat shows only the not-sent notice, and the conversation stays empty.
            Assert.Equal(Program.Lang("MessageNotSent") + "\n", Find<RichTextBox>(chat).Text);
            Assert.Empty(Program.iMManager.Conversation("Bob Green"));
        }
    }
}
