using FortLanguage;
using FortRegistry;

namespace FortStandalone
{
    static class Program
    {
        /// <summary>
        /// Opens the file given on the command line.
        /// </summary>
        [System.STAThread]
        static void Main(string[] args)
        {
            Translator translator = new Translator(RegistryAccess.GetTranslationPath());

            new FileOpener(translator, args[0]).TryOpen();
        }
    }
}
