using System.Drawing;

namespace Minolor.Business.Login
{
    /// <summary>
    /// Branding of the sign-in screen. This build ships no branding, so every value is empty: no
    /// fixed company, no images, and a zero window width, which tells LoginPage to keep its own
    /// colours and title-bar images.
    /// </summary>
    public static class LoginCustomization
    {
        public static string CompanyCPN { get; }

        /// <summary>
        /// A branded fixed company locks the company list.
        /// </summary>
        public static bool IsCompanyLocked
        {
            get { return !string.IsNullOrEmpty(CompanyCPN); }
        }

        public static Image HeaderImage { get; }
        public static Image LogoImage { get; }
        public static Image CloseImage { get; }
        public static Image MinimizeImage { get; }
        public static Color TitleColor { get; }
        public static Color ContentColor { get; }
        public static Size WindowSize { get; }
    }
}
