/*
 * Launches a stored path through Process.Start and, if starting it throws, shows a translated
 * notice in the language read from the registry.
 */
using System.Windows.Forms;
using System.Diagnostics;

using FortLanguage;
using FortRegistry;

namespace FortStandalone
{
    class FileOpener
    {
        string _path;
        Translator _translator;

        internal FileOpener(Translator translator, string path)
        {
            _translator = translator;
            _path = path;
        }

        internal void TryOpen()
        {
            try
            {
                Process.Start(_path);
            }
            catch
            {
                MessageBox.Show(_translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "The file does not exists. Operation aborted."), "Fort", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
