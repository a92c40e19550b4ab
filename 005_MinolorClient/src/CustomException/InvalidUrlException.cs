using System;

namespace MinolorClient.CustomException
{
    /// <summary>
    /// A portal or replay address that cannot be used.
    /// </summary>
    public class InvalidUrlException : Exception
    {
        public InvalidUrlException(string message) : base(message)
        {
        }
    }
}
