using System.Collections.Generic;
using System.IO;

namespace FortLanguage
{
    /// <summary>
    /// Loads every language file in a folder and translates the English texts that the code passes
    /// as keys.
    /// </summary>
    public class Translator
    {
        public Translator(string translationPath)
        {
            Languages = new List<Language>();

            foreach (string file in Directory.GetFiles(translationPath, "*.lng"))
            {
                Languages.Add(new Language(file));
            }
        }

        public List<Language> Languages { get; private set; }

        /// <summary>
        /// Returns the text in the named language, or the text itself where the language or the
        /// entry is missing.
        /// </summary>
        public string GetTranslation(string languageName, string text)
        {
            foreach (Language language in Languages)
            {
                string translation;
                if (language.Name == languageName && language.Entries.TryGetValue(text, out translation))
                {
                    return translation;
                }
            }

            return text;
        }
    }
}
