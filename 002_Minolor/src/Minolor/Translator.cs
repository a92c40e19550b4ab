namespace Minolor
{
    public class Translator
    {
        public static Translator Instance { get; } = new Translator();

        /// <summary>
        /// Put between a caption and the value that follows it.
        /// </summary>
        public string Prefix
        {
            get { return ": "; }
        }
    }
}
