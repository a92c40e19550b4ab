namespace A
{
    /// <summary>
    /// Hidden string store of the obfuscated build. Its texts are not part of the project, so every
    /// field holds no text.
    /// </summary>
    internal static class String_0
    {
        public static readonly string CQO = null;
        public static readonly string IR = null;
        public static readonly string JR = null;
        public static readonly string KR = null;
        public static readonly string NR = null;
        public static readonly string VR = null;
        public static readonly string WOO = null;
        public static readonly string XR = null;
    }
}
