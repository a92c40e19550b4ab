using System;
using System.Windows.Forms;

namespace DesktopGuide
{
    static class Program
    {
        /// <summary>
        /// Opens the help page that the argument names: "LogViewer" opens LogViewerHelpForm.
        /// Without an argument, or with a name that has no page, nothing opens.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
                return;
            Type page = typeof(Program).Assembly.GetType("DesktopGuide." + args[0] + "HelpForm");
            if (page == null || !typeof(MyForm).IsAssignableFrom(page))
                return;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run((Form)Activator.CreateInstance(page));
        }
    }
}
