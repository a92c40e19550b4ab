using System;
using System.Drawing;

namespace Minolor.Business.FormSizeManagers
{
    /// <summary>
    /// A new size and state for the form named FormName and the page named PageName.
    /// </summary>
    public class FormSizeEventArgs : EventArgs
    {
        public FormSizeEventArgs(string formName, string pageName, bool isNormal, bool isLockWindowDisplayed, Size size)
        {
            FormName = formName;
            PageName = pageName;
            IsNormal = isNormal;
            IsLockWindowDisplayed = isLockWindowDisplayed;
            Size = size;
        }

        public string FormName { get; }
        public string PageName { get; }
        public bool IsNormal { get; }
        public bool IsLockWindowDisplayed { get; }
        public Size Size { get; }
    }
}
