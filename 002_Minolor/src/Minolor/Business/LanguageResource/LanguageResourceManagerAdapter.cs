/*
 * Hands out one shared adapter, created on the first GetInstance call and reused after that; its
 * FontName is fixed, so every caller gets Tahoma.
 */
namespace Minolor.Business.LanguageResource
{
    /// <summary>
    /// The font of the custom forms.
    /// </summary>
    public class LanguageResourceManagerAdapter
    {
        private static LanguageResourceManagerAdapter instance;

        public static LanguageResourceManagerAdapter GetInstance()
        {
            if (instance == null)
            {
                instance = new LanguageResourceManagerAdapter();
            }
            return instance;
        }

        public string FontName
        {
            get { return "Tahoma"; }
        }
    }
}
