using System.Collections.Generic;
using System.IO;

namespace FortLanguage
{
    /// <summary>
    /// One language file: its name is the file name without the extension, and each line holds
    /// the English text and its translation, separated by '='.
    /// </summary>
    public class Language
    {
        internal Dictionary<string, string> Entries = new Dictionary<string, string>();

        internal Language(string file)
        {
            Name = Path.GetFileNameWithoutExtension(file);

            foreach (string line in File.ReadAllLines(file))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    Entries[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
        }

        public string Name { get; private set; }
    }
}
