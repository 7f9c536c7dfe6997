using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using Belsavio.Util;

namespace Belsavio.Globalization
{
    /// <summary>
    /// The program's texts in the current culture. Each culture keeps them in
    /// zenderel.strings.&lt;culture&gt;.txt beside its configuration file, one key=value a line.
    /// </summary>
    public class LanguageConfig
    {
        private static CultureInfo currentCultureInfo = new CultureInfo("pt-BR");

        private static LanguageConfig instance = new LanguageConfig();

        private Hashtable strings = new Hashtable();

        /// <summary>
        /// Starts with the texts of the language chosen in belsavio.lang, so that messages shown
        /// before the configuration is loaded are read too; without them, the keys are shown.
        /// </summary>
        private LanguageConfig()
        {
            try
            {
                assignCulture(getLanguage());
            }
            catch (Exception e)
            {
                Logger.add(e);
            }
        }

        public static CultureInfo CURRENT_CULTURE_INFO
        {
            get { return currentCultureInfo; }
        }

        public static LanguageConfig getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Loads the texts of the culture and makes it the current one.
        /// </summary>
        public void assignCulture(string culture)
        {
            Hashtable loaded = new Hashtable();
            foreach (string line in File.ReadAllLines("zenderel.strings." + culture + ".txt", Encoding.UTF8))
            {
                int separator = line.IndexOf('=');
                if (separator > 0 && !line.StartsWith("#"))
                {
                    loaded[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
            strings = loaded;
            currentCultureInfo = new CultureInfo(culture);
        }

        /// <summary>
        /// The text of the key in the current culture, or the key itself when it has none.
        /// </summary>
        public static string GetString(string key)
        {
            string text = (string)instance.strings[key];
            return text ?? key;
        }

        public static string getLanguage()
        {
            return BelsavioConfig.getLanguage();
        }
    }
}
