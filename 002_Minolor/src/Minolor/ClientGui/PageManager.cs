using Minolor;
using Minolor.Business.FormSizeManagers;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Participants;
using MinolorClient.Page.PageEventArgs;
using MinolorClient.Participant;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MinolorClient.Page
{
    /// <summary>
    /// The GUI's page and conference hub: which child page is shown and listens, the events the
    /// meeting and contact pages follow, and the conference window's helpers. Conference state
    /// itself is kept by CacheManager.
    /// </summary>
    public static class PageManager
    {
        /// <summary>
        /// Free space under which a recording is not started (100 MB).
        /// </summary>
        private const long LowDiskSpace = 100L * 1024 * 1024;

        private static readonly List<object> listeners = new List<object>();
        private static PageEnums.ChildPage currentChildPage = PageEnums.ChildPage.RoomList;
        private static LockEventType lockEventStatus = LockEventType.None;
        private static bool conferenceHeld;

        public static event EventHandler<ChildPageEventArgs> ChangeChildPageEventHandler;
        public static event EventHandler ConferenceActiveEventHandler;
        public static event EventHandler ConferenceEndEventHandler;
        public static event EventHandler LockMeetingPageEventHandler;
        public static event EventHandler UnLockMeetingPageEventHandler;
        public static event EventHandler ExitFromParticipantPagEventHandler;
        public static event EventHandler CloseConferenceFromEventHandler;

        /// <summary>
        /// The small window shown over the conference picture, made by CreateFloatingForm.
        /// </summary>
        public static FloatingFormInfo FloatingForm { get; private set; }

        /// <summary>
        /// A "please wait" window shown while a conference is being joined, if any.
        /// </summary>
        public static Form WaitingForm { get; set; }

        public static MainForm MainForm
        {
            get { return Program.mainForm; }
        }

        public static string CurrentUserName
        {
            get { return CacheManager.GetMyVidyoUserName(); }
        }

        public static ConferenceConnectionState ConnectionState
        {
            get { return CacheManager.GetConferenceStatus() == ConferenceStatus.InRetring ? ConferenceConnectionState.Reconnecting : ConferenceConnectionState.Connected; }
        }

        public static JoinigConfrenceType JoiningType
        {
            get { return CacheManager.GetJoinigConfrenceType(); }
        }

        /// <summary>
        /// A page (a child of the contact page) that is shown and so gets page events. A page is
        /// registered once however often it is passed.
        /// </summary>
        public static void RegisterPageEventListener(object page)
        {
            lock (listeners)
            {
                if (!listeners.Contains(page))
                    listeners.Add(page);
            }
        }

        public static void DeregisterPageEventListener(object page)
        {
            lock (listeners)
            {
                listeners.Remove(page);
            }
        }

        /// <summary>
        /// A page switched its own child page: it is recorded, and not sent back to the pages.
        /// </summary>
        public static void ChangeInternalPage(PageEnums.ChildPage page)
        {
            currentChildPage = page;
        }

        public static void SetCurrentChildPage(PageEnums.ChildPage page)
        {
            currentChildPage = page;
        }

        /// <summary>
        /// Shows the given child page on the pages that follow the change (the contact and the
        /// meeting page), as if it had been chosen there.
        /// </summary>
        private static void ChangeChildPage(PageEnums.ChildPage page)
        {
            currentChildPage = page;
            ChildPageEventArgs args = new ChildPageEventArgs();
            args.setValue(page);
            ChangeChildPageEventHandler?.Invoke(null, args);
        }

        public static JoinigConfrenceType GetJoinigConfrenceType()
        {
            return CacheManager.GetJoinigConfrenceType();
        }

        public static LockEventType GetLockEventStatus()
        {
            return lockEventStatus;
        }

        private static void SetLockEventStatus(LockEventType status, EventHandler handler)
        {
            lockEventStatus = status;
            handler?.Invoke(null, System.EventArgs.Empty);
        }

        public static ConferenceFormSizeManager ConferenceMap()
        {
            return ConferenceFormSizeManager.GetInstance();
        }

        public static ConferenceParticipantManager GetConferenceParticipantManager(VidyoClientAPI.VidyoClientAPI vidyo, object participantsList)
        {
            return new ConferenceParticipantManager(vidyo, string.Empty);
        }

        /// <summary>
        /// The conference window reports a step of the conference. Active shows the running
        /// conference on the meeting page and holds the page on it.
        /// </summary>
        public static void ExecuteProcess(ConferenceStatus status)
        {
            CacheManager.SetConferenceStatus(status);
            if (status == ConferenceStatus.Active)
            {
                ConferenceActiveEventHandler?.Invoke(null, System.EventArgs.Empty);
                ChangeChildPage(PageEnums.ChildPage.CurrentRoom);
                SetLockEventStatus(LockEventType.Locked, LockMeetingPageEventHandler);
            }
        }

        /// <summary>
        /// The conference ended for the given reason: the engine leaves it, the pages leave it and
        /// the meeting page is free again (its lock status goes back to None).
        /// </summary>
        public static void GoOutOfMeeting(ConferenceEndedType reason)
        {
            CacheManager.SetConferenceEndedType(reason);
            CacheManager.SetConferenceStatus(ConferenceStatus.Ended);
            Program.vidyoClientAPI.LeaveConference();
            ConferenceEndEventHandler?.Invoke(null, System.EventArgs.Empty);
            ExitFromParticipantPagEventHandler?.Invoke(null, System.EventArgs.Empty);
            SetLockEventStatus(LockEventType.None, UnLockMeetingPageEventHandler);
        }

        public static bool IsSharing()
        {
            return CacheManager.GetInShareMode();
        }

        public static void SetSharing(bool sharing)
        {
            CacheManager.SetInShareMode(sharing);
        }

        /// <summary>
        /// The settings live on the main window's pages, so it is brought to the front.
        /// </summary>
        public static void ShowSettings(Form owner)
        {
            Program.mainForm.Show();
            Program.mainForm.Activate();
        }

        public static void SaveLastConferenceStatus(ParticipantsPermissionsAndStatus status)
        {
            CacheManager.SetLastParticipantPermission(status);
        }

        public static ParticipantsPermissionsAndStatus GetLastConferenceStatus()
        {
            return CacheManager.GetLastParticipantPermission();
        }

        /// <summary>
        /// Clears the state of the conference that ended, ready for the next one.
        /// </summary>
        public static void ResetConference()
        {
            CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.None);
            CacheManager.SetInShareMode(false);
            CacheManager.SetParticipantCount(0);
        }

        /// <summary>
        /// Brings the main window back with the room list showing.
        /// </summary>
        public static void ReturnToMainPage(Form mainForm, object roomKey)
        {
            mainForm.Show();
            mainForm.Activate();
            ChangeChildPage(PageEnums.ChildPage.RoomList);
        }

        /// <summary>
        /// True when the drive of the data folder has less than 100 MB free.
        /// </summary>
        public static bool IsDiskSpaceLow()
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Program.DataDirectory)));
            return drive.AvailableFreeSpace < LowDiskSpace;
        }

        public static ProgressDialog3 CreateProgressDialog(string message, string caption)
        {
            return new ProgressDialog3(message, caption);
        }

        /// <summary>
        /// Where the control's top-left corner is on the screen.
        /// </summary>
        public static Point LocationControlOnScreen(Control control, Point formLocation)
        {
            return control.PointToScreen(Point.Empty);
        }

        public static FloatingFormInfo CreateFloatingForm()
        {
            FloatingForm = new FloatingFormInfo();
            return FloatingForm;
        }

        /// <summary>
        /// A click on the picture shows the floating window above it, a second click hides it.
        /// </summary>
        public static void AttachFloatingPicture(FloatingFormInfo floatingForm, PictureBox picture)
        {
            picture.Click += delegate (object sender, System.EventArgs e) { floatingForm.SetPosition(picture); };
        }

        /// <summary>
        /// True only for the first conference since the program started.
        /// </summary>
        public static bool IsFirstConference()
        {
            bool first = !conferenceHeld;
            conferenceHeld = true;
            return first;
        }
    }
}
