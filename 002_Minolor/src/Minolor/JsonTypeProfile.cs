using System.Drawing;

namespace Minolor
{
    /// <summary>
    /// The picture of the signed-in user's profile, when one was loaded; the cards show a
    /// stock picture while it is null.
    /// </summary>
    public static class JsonTypeProfile
    {
        public static Image UserImage;
    }
}
