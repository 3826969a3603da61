using System.Globalization;

namespace EmptyFolderCleaner
{
    class TranslateHelper
    {
        /// <summary>
        /// The ResTranslate entry named by the English text, in the current UI culture; the text
        /// itself when no entry has it.
        /// </summary>
        public static string Translate(string str)
        {
            return ResTranslate.ResourceManager.GetString(str, CultureInfo.CurrentUICulture) ?? str;
        }
    }
}
