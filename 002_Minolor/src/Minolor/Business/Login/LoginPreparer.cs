using System.Windows.Forms;

namespace Minolor.Business.Login
{
    public static class LoginPreparer
    {
        /// <summary>
        /// Queues the page's Init on its UI thread, so it runs once handle creation has finished.
        /// </summary>
        public static void StartPrepare(LoginPage page)
        {
            page.BeginInvoke(new MethodInvoker(page.Init));
        }
    }
}
