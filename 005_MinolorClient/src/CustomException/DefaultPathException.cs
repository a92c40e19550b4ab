using System;

namespace MinolorClient.CustomException
{
    /// <summary>
    /// A default folder that does not exist.
    /// </summary>
    public class DefaultPathException : Exception
    {
        public DefaultPathException(string message) : base(message)
        {
        }
    }
}
