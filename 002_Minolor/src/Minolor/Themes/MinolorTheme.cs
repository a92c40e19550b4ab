namespace Minolor.Themes
{
    using System.Drawing;

    /// <summary>
    /// Colours of a result text: success and error.
    /// </summary>
    internal static class MinolorTheme
    {
        public static readonly Color SuccessColor = Color.Green;
        public static readonly Color ErrorColor = Color.Red;
    }
}
