namespace Minolor.Business.Utilities
{
    public static class StringUtilities
    {
        /// <summary>
        /// The portal address without its scheme (http:// or https://); empty for none.
        /// </summary>
        public static string GetPortalAddress(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return string.Empty;
            }
            int scheme = address.IndexOf("://");
            return scheme < 0 ? address : address.Substring(scheme + 3);
        }
    }
}
