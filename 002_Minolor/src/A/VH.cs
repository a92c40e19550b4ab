namespace A
{
    using System.IO;

    /// <summary>
    /// The decoder of the hidden blobs that EmbeddedStrings and EmbeddedConstants read. The blobs
    /// and their decoder are not part of the project: this decodes nothing and returns null.
    /// </summary>
    internal static class VH
    {
        internal static byte[] DO(long key, Stream stream)
        {
            return null;
        }
    }
}
