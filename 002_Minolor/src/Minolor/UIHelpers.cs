namespace Minolor
{
    public static class UIHelpers
    {
        /// <summary>
        /// A caption and its value as one field, e.g. "Pin: 1234".
        /// </summary>
        public static string displayField(string caption, string value)
        {
            return caption + Translator.Instance.Prefix + value;
        }
    }
}
