namespace Minolor
{
    using System.Drawing;

    /// <summary>
    /// Colours of the log window rows.
    /// </summary>
    internal static class ColorPersonalization
    {
        public static readonly Color BackgroundForm = SystemColors.Control;
        public static readonly Color BackgroundGridLogError = Color.MistyRose;
        public static readonly Color BackgroundLogText = Color.White;
        public static readonly Color BackgroundText = Color.LightYellow;
        public static readonly Color ForegroundText = Color.Black;
    }
}
