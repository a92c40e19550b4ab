namespace A
{
    /// <summary>
    /// Hidden string store of the obfuscated build. Its texts are not part of the project, so every
    /// field holds no text.
    /// </summary>
    internal static class STG_0
    {
        public static readonly string RQO = null;
        public static readonly string SQO = null;
    }
}
