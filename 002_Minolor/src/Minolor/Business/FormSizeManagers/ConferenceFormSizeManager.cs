using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor.Business.FormSizeManagers
{
    /// <summary>
    /// Size, position and state of the conference window. The manager does not touch the window:
    /// it raises events naming the form (ConferenceForm) and the page (MeetingPage) they are for,
    /// and those apply them.
    /// </summary>
    public class ConferenceFormSizeManager
    {
        private const string ConferenceFormName = "ConferenceForm";
        private const string MeetingPageName = "MeetingPage";

        private static readonly ConferenceFormSizeManager instance = new ConferenceFormSizeManager();

        private Size defaultSize;
        private bool isNormal = true;
        private bool isLockWindowDisplayed;

        public event EventHandler<FormSizeEventArgs> FormStateChangedEventHandler;
        public event EventHandler<FormPositionEventArgs> FormPositionEventHandler;

        public static ConferenceFormSizeManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The size the window returns to when it leaves full screen or the lock.
        /// </summary>
        public void SetDefaultSize(Size size)
        {
            defaultSize = size;
        }

        /// <summary>
        /// Back to the normal state at the default size, with the lock window off.
        /// </summary>
        public void SetParametersInitialization()
        {
            isNormal = true;
            isLockWindowDisplayed = false;
            RaiseFormStateChanged(defaultSize);
        }

        /// <summary>
        /// Fills the screen that holds the given point.
        /// </summary>
        public void SwitchToFullScreen(Point location)
        {
            Rectangle bounds = Screen.FromPoint(location).Bounds;
            isNormal = false;
            RaiseFormStateChanged(bounds.Size);
            FormPositionEventHandler?.Invoke(this, new FormPositionEventArgs(ConferenceFormName, bounds.Location));
        }

        /// <summary>
        /// Turns the lock window on or off; either way the window returns to its default size. On,
        /// it is placed to the left of the given location (the active form), top edges aligned.
        /// </summary>
        public void ChangeFormState(Point? location)
        {
            isLockWindowDisplayed = !isLockWindowDisplayed;
            isNormal = true;
            RaiseFormStateChanged(defaultSize);
            if (isLockWindowDisplayed)
            {
                FormPositionEventHandler?.Invoke(this, new FormPositionEventArgs(ConferenceFormName, new Point(location.Value.X - defaultSize.Width, location.Value.Y)));
            }
        }

        private void RaiseFormStateChanged(Size size)
        {
            FormStateChangedEventHandler?.Invoke(this, new FormSizeEventArgs(ConferenceFormName, MeetingPageName, isNormal, isLockWindowDisplayed, size));
        }
    }
}
