namespace Minolor
{
    /// <summary>
    /// The fixed (untranslated) values of the dial pad: what its special keys type, the
    /// separator between a number and a message, and its font names. Texts go through
    /// Program.Lang.
    /// </summary>
    public static class StaticResources
    {
        /// <summary>
        /// Splits "number*message": input holding it and a letter is sent as a message.
        /// </summary>
        public const string KeyWord_Separator = "*";
        public const char KeyWord_SeparatorChar = '*';
        /// <summary>
        /// Typed by the star key.
        /// </summary>
        public const string KeyWord_Expresion = "*";
        /// <summary>
        /// Typed by the http key.
        /// </summary>
        public const string KeyWord_HttpExpresion = "http://";
        public const string KeyWord_KeypadFontName = "Tahoma";
        /// <summary>
        /// Designer texts, replaced by the translated ones in the constructor.
        /// </summary>
        public const string KeyWord_DialPageTitleText = "Dial";
        public const string KeyWord_LoadingIconText = "Please wait";
        public const string KeyWord_DialButtonText = "Dial";

        public static class Updater
        {
            public const string NACCRemote = "Tahoma";
        }
    }
}
