using MinolorClient;
using MinolorClient.UserCall;
using MinolorClient.VidyoPortalUserService;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Resources;
using Minolor.UISupport;
using System;
using System.Threading;
using System.Windows.Forms;
using Minolor.GlobalUtilities;
using Minolor.Infrastructure.Language;
using Minolor.Infrastructure.Settings;
using Minolor.UISupport.UI_Utlility;

namespace Minolor.Pages.FloatingSubpages
{
    public partial class roomButtons : UserControl
    {
        private Entity room;
        private RoomList roomList;

        public EventHandler RoomButtonHandler;
        public roomButtons(Entity entity, RoomList roomList)
        {
            // ThreadAbortException only sets the abort flag, and the runtime rethrows it after the
            // catch block. Any other exception goes to DealWithException, so a constructor failure
            // leaves a partly set-up control instead of throwing.
            try
            {
                InitializeComponent();
                this.label1.Text = COMMON.GetCaption(LANGUAGE.ROOM_NAME) + Constants.ColonSpace;
                this.disconnectedLabel.Text = COMMON.GetCaption(LANGUAGE.CONNECTION_TO_HOST_FAILED);
                this.guestModeButton.Text = COMMON.GetCaption(LANGUAGE.GUEST);
                this.joinButton.Text = COMMON.GetCaption(LANGUAGE.JOIN);
                this.RightToLeft =
                    LanguageManager.IsEnglish() ? RightToLeft.No : RightToLeft.Yes;
                // For right-to-left layouts, the room name box is moved to the right edge.
                if (!LanguageManager.IsEnglish())
                    roomName.Left = this.Width - roomName.Width;

                this.roomList = roomList;
                // Both singletons keep only the most recently built panel, so a newer roomButtons
                // replaces this one as the target they hold.
                FloatingMenuManager.Instance().roomButtons = this;
                UIUpdateHelper.Instance().roomButtons = this;
                // The label starts empty, and JoinResult fills it after a failed join.
                this.disconnectedLabel.Text = "";

            }
            catch (ThreadAbortException) { COMMON.SetAbortFlag(true); }
            catch (Exception ex) { COMMON.DealWithException(ex); }
        }
        public void LoadEntity(Entity entity)
        {
            try
            {
                this.room = entity;
                // The label is rebuilt from its caption on every call, so repeated loads do not
                // append twice. An unlisted status leaves only the caption and colon.
                this.statusLabel.Text = COMMON.GetCaption(LANGUAGE.STATUS) + Constants.Colon;
                switch (room.roomStatus)
                {
                    case RoomStatus.Disconnected:
                        this.statusLabel.Text = statusLabel.Text + COMMON.GetCaption(LANGUAGE.DISCONNECTED);
                        break;
                    case RoomStatus.InContact:
                        this.statusLabel.Text = statusLabel.Text + COMMON.GetCaption(LANGUAGE.IN_CONTACT);
                        break;
                    case RoomStatus.Connected:
                        this.statusLabel.Text = statusLabel.Text + COMMON.GetCaption(LANGUAGE.CONNECTED);
                        this.joinButton.Enabled = false;
                        break;
                    default:
                        break;
                }
                this.ownerLabel.Text = COMMON.GetCaption(LANGUAGE.OWNER) + Constants.Colon;
                if (room.owner != null)
                {
                    if (COMMON.IsCurrentUser(room.owner))
                    {
                        this.ownerLabel.Text = ownerLabel.Text + COMMON.GetCaption(LANGUAGE.ADMIN_MESSAGE_TOME);
                        // Only the owner gets the room name field.
                        this.disconnectedPanel.Visible = true;
                    }
                    else if (COMMON.IsNonMember(room.owner))
                    {
                        this.ownerLabel.Text = ownerLabel.Text + COMMON.GetCaption(LANGUAGE.NONMEMBERS_MESSAGE);
                        this.joinButton.Enabled = false;
                    }
                    else
                    {
                        this.ownerLabel.Text = ownerLabel.Text + COMMON.GetCaption(LANGUAGE.REMOTE_CONTROL_DISABLED);
                    }
                }
                if (COMMON.IsBusyStatus(COMMON.CurrentStatus))
                {
                    this.joinButton.Enabled = false;
                }
                // The checks above can only turn joining off, and the link is validated only if
                // none of them did. A button disabled by an earlier LoadEntity call is never
                // re-enabled here.
                if (this.joinButton.Enabled)
                {
                    this.joinButton.Enabled = entity.IsValidLink();
                }
                // Guest mode follows the join button, so it is never offered when a normal join is
                // not.
                this.guestModeButton.Enabled = this.joinButton.Enabled;
                this.guestModeButton.Visible = Constants.True;
            }
            catch (ThreadAbortException) { COMMON.SetAbortFlag(true); }
            catch (Exception ex) { COMMON.DealWithException(ex); }
        }
        private void joinButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.WriteLog(LogSender.GUI, Constants.LinkClickedLog + joinButton.Text + Constants.LinkClickedLog1, LogType.FILE, LoggedFor.GUI);
                COMMON.IsLinkClicked = true;
                JoinConfrenceManager.JoigingConfrenceType = JoinigConfrenceType.RoomMembers;
                PublicLinkManager.ClickedEntity = this.room;
                // The room to join is read from the editable text box, not from the room entity.
                RoomInfo.RoomToJoin = this.roomName.Text;
                FloatingMenuManager.Instance().DoAccessType(RoomInfo.RoomToJoin, true, LanguageManager.CurrentLanguage);
                // Copying the delegate first means a concurrent unsubscribe cannot make it null
                // between the check and the call.
                EventHandler handler = RoomButtonHandler;
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }

            }
            catch (ThreadAbortException) { COMMON.SetAbortFlag(true); }
            catch (Exception ex) { COMMON.DealWithException(ex); }
        }
        public void JoinResult(UserCallResult result)
        {
            try
            {
                switch (result)
                {
                    case UserCallResult.ForceMyself:
                        // Both failure results open the mini meeting on the floating form.
                        // Connected and any other result leave the label as it is.
                        Helper.ShowMiniMeeting(DesktopManager.Instance().floatingForm);
                        this.disconnectedLabel.Text = COMMON.GetCaption(LANGUAGE.CONNECTION_TO_HOST_FAILED);
                        break;
                    case UserCallResult.InMeeting:
                        Helper.ShowMiniMeeting(DesktopManager.Instance().floatingForm);
                        this.disconnectedLabel.Text = COMMON.GetCaption(LANGUAGE.ALREADAY_IN_MEETING_MESSAGE);
                        break;
                    case UserCallResult.Connected:
                        break;
                    default:
                        break;
                }
            }
            catch (ThreadAbortException) { COMMON.SetAbortFlag(true); }
            catch (Exception ex) { COMMON.DealWithException(ex); }

        }


        private void guestModeButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.WriteLog(LogSender.GUI, Constants.LinkClickedLog + guestModeButton.Text + Constants.LinkClickedLog1, LogType.FILE, LoggedFor.GUI);
                COMMON.IsLinkClicked = true;
                COMMON.IsGuestMode = true;
                // A guest click reuses the join path with IsGuestMode set, so two click log lines
                // are written. The flag is not cleared here.
                joinButton_Click(null, EventArgs.Empty);
            }
            catch (ThreadAbortException) { COMMON.SetAbortFlag(true); }
            catch (Exception ex) { COMMON.DealWithException(ex); }

        }

    }
}
