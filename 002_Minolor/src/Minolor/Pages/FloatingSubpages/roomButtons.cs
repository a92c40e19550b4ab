/*
 * Shows one room's status and owner, and joins that room either as a normal call or as a guest.
 * The constructor localizes the labels, lays the control out right-to-left for any language other
 * than English, and registers the instance with Program.vidyoClientAPI and Program.userCall.
 * LoadEntity must run before either button is clicked, because it stores the room being joined and
 * decides whether both buttons are enabled. Both buttons end in joinButton_Click, which caches the
 * join details before placing the call. JoinResult turns a call result into a message for the
 * user.
 */
using MinolorClient;
using static MinolorClient.UserCall;
using MinolorClient.VidyoPortalUserService;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Cache;
using Minolor.Business.Handlers;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Minolor.Pages.FloatingSubpages
{
    public partial class roomButtons : UserControl
    {
        /// <summary>
        /// Set by LoadEntity and null until then; joinButton_Click passes it on as
        /// ClientApplication.JoinedRoom.
        /// </summary>
        private Entity room;
        private RoomList roomList;

        /// <summary>
        /// Raised with a null sender and empty args after joinButton_Click has started a join.
        /// </summary>
        public EventHandler RoomButtonHandler;
        public roomButtons(Entity entity, RoomList roomList)
        {
            try
            {
                InitializeComponent();
                this.label1.Text = Program.Lang("ROOM_NAME") + ": ";
                this.disconnectedLabel.Text = Program.Lang("CONNECTION_TO_HOST_FAILED");
                this.guestModeButton.Text = Program.Lang("GUEST");
                this.joinButton.Text = Program.Lang("JOIN");
                // Only English stays left-to-right; every other language value mirrors the layout.
                this.RightToLeft =
                    Program.language == "English" ? RightToLeft.No : RightToLeft.Yes;
                // In right-to-left mode the room name box is pushed against the right edge. With
                // the designer's 368-wide control and 177-wide box, Left becomes 191.
                if (Program.language != "English")
                    roomName.Left = this.Width - roomName.Width;

                this.roomList = roomList;
                // Each new instance replaces whatever control these two objects held before.
                Program.vidyoClientAPI.roomButtons = this;
                Program.userCall.H = this;
                this.disconnectedLabel.Text = "";
                // The owner panel's field takes the PIN of a room that has one.
                this.lowerTitle.Text = Program.Lang("RoomPINNumber") + ": ";
                // Masks the PIN as it is typed.
                this.owner.UseSystemPasswordChar = true;
                this.lowerTitle.AutoSize = true;
                // The caption has zero width in the designer, so AutoSize lets it grow to fit its
                // text. In English it is moved to the panel's left edge.
                if (Program.language == "English")
                    this.lowerTitle.Left = 0;

            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }
        public void LoadEntity(Entity entity)
        {
            try
            {
                this.room = entity;
                this.joinButton.Enabled = true;
                this.roomName.Text = entity.name;
                this.statusLabel.Text = Program.Lang("STATUS") + ":";
                // Each known status appends its word after the prefix. Only Connected also blocks
                // joining, and any other status leaves the bare prefix.
                switch (room.roomStatus)
                {
                    case RoomStatus.Disconnected:
                        this.statusLabel.Text = statusLabel.Text + Program.Lang("DISCONNECTED");
                        break;
                    case RoomStatus.InContact:
                        this.statusLabel.Text = statusLabel.Text + Program.Lang("IN_CONTACT");
                        break;
                    case RoomStatus.Connected:
                        this.statusLabel.Text = statusLabel.Text + Program.Lang("CONNECTED");
                        this.joinButton.Enabled = false;
                        break;
                    default:
                        break;
                }
                this.ownerLabel.Text = Program.Lang("OWNER") + ":";
                if (room.owner != null)
                {
                    // The user's own room shows disconnectedPanel. An empty owner string disables
                    // joining, and any other owner only adds a note. A null owner leaves the label
                    // as the bare prefix.
                    if (room.ownerName == CacheManager.GetMyVidyoUserName())
                    {
                        this.ownerLabel.Text = ownerLabel.Text + Program.Lang("ADMIN_MESSAGE_TOME");
                        this.disconnectedPanel.Visible = true;
                    }
                    else if (room.owner.Length == 0)
                    {
                        this.ownerLabel.Text = ownerLabel.Text + Program.Lang("NONMEMBERS_MESSAGE");
                        this.joinButton.Enabled = false;
                    }
                    else
                    {
                        this.ownerLabel.Text = ownerLabel.Text + Program.Lang("REMOTE_CONTROL_DISABLED");
                    }
                }
                // Others are asked for the PIN of a room that has one.
                this.ownerPanel.Visible = entity.extensionObject != null && entity.extensionObject.isPin && entity.ownerName != CacheManager.GetMyVidyoUserName();
                // No new join is allowed while a conference is Active.
                if (CacheManager.GetConferenceStatus() == ConferenceStatus.Active)
                {
                    this.joinButton.Enabled = false;
                }
                // The checks above can only turn joining off, and the link is validated only if
                // none of them did. The button is re-enabled at the start of each LoadEntity call.
                if (this.joinButton.Enabled)
                {
                    this.joinButton.Enabled = entity.IsValidLink();
                }
                // Guest mode obeys every rule that decided the join button, so it is never enabled
                // when Join is not.
                this.guestModeButton.Enabled = this.joinButton.Enabled;
                this.guestModeButton.Visible = true;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }
        private void joinButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, "Clicked " + joinButton.Text + " button", LogType.Info, LoggedFor.Programmer);
                MinolorClient.UserCall.IsConfrenceCall = true;
                // IsGuest is read here before the guest branch below clears it, so a click from
                // guest mode records the Guest type.
                CacheManager.SetJoinigConfrenceType(Minolor.Models.MinolorModel.IsGuest ? JoinigConfrenceType.Guest : JoinigConfrenceType.OthersRoom);
                CacheManager.SetConferenceStatus(ConferenceStatus.Joining);
                MinolorClient.UserCall.CallSource = this.roomName.Text;
                // The password is the masked owner box's text, which is empty if the PIN panel was
                // hidden or left blank.
                CacheManager.SetJoinedRoomEntityPassword(this.owner.Text);
                ClientApplication.JoinedRoom = this.room;
                // A guest click joins this once as a guest, under the user's display name.
                if (Minolor.Models.MinolorModel.IsGuest)
                {
                    Minolor.Models.MinolorModel.IsGuest = false;
                    ClientHandler.RunVidyoClientApplication(Minolor.Models.MinolorModel.PortalAddress, this.roomName.Text, false, Program.myEntity.displayName);
                }
                else
                    Program.userCall.Call();
                // The delegate is copied to a local before the null check, so a listener removed
                // in between is not invoked as null.
                EventHandler handler = RoomButtonHandler;
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }

            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }
        /// <summary>
        /// Shows a localized message box for a failure and repeats the same text in
        /// disconnectedLabel. Connected and any unlisted result change nothing.
        /// </summary>
        public void JoinResult(UserCallResult result)
        {
            try
            {
                switch (result)
                {
                    case UserCallResult.ForceMyself:
                        MessageForm.ShowMessage(Program.Lang("CONNECTION_TO_HOST_FAILED"));
                        this.disconnectedLabel.Text = Program.Lang("CONNECTION_TO_HOST_FAILED");
                        break;
                    case UserCallResult.InMeeting:
                        MessageForm.ShowMessage(Program.Lang("ALREADAY_IN_MEETING_MESSAGE"));
                        this.disconnectedLabel.Text = Program.Lang("ALREADAY_IN_MEETING_MESSAGE");
                        break;
                    case UserCallResult.Connected:
                        break;
                    case UserCallResult.Failed:
                        // No such room; the portal's refusals come through OnPortalServiceResponce.
                        MessageForm.ShowMessage(Program.Lang("PortalServiceFailed"));
                        this.disconnectedLabel.Text = Program.Lang("PortalServiceFailed");
                        break;
                    default:
                        break;
                }
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }

        }


        private void guestModeButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, "Clicked " + guestModeButton.Text + " button", LogType.Info, LoggedFor.Programmer);
                // The flag makes joinButton_Click take its guest branch, which clears the flag
                // again, so the next Join click places a normal call.
                Minolor.Models.MinolorModel.IsGuest = true;
                joinButton_Click(null, EventArgs.Empty);
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }

        }

    }
}
