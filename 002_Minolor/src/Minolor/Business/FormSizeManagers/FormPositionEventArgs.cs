using System;
using System.Drawing;

namespace Minolor.Business.FormSizeManagers
{
    /// <summary>
    /// A new screen position for the form named FormName.
    /// </summary>
    public class FormPositionEventArgs : EventArgs
    {
        public FormPositionEventArgs(string formName, Point location)
        {
            FormName = formName;
            Location = location;
        }

        public string FormName { get; }
        public Point Location { get; }
    }
}
