using System;
using FortRegistry;

namespace RegistryExample
{
    /// <summary>
    /// Prints what RegistryAccess reads. "trial" installs a trial first, "license CODE" a licence code.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // The first use of the language settings creates the per-user key with its LangPath.
            string translationPath = RegistryAccess.GetTranslationPath();

            if (args.Length > 0 && args[0] == "trial")
            {
                RegistryAccess.InstallTrial();
            }
            else if (args.Length > 1 && args[0] == "license")
            {
                RegistryAccess.InstallLicenseCode(args[1]);
            }

            Console.WriteLine("Portable:          " + RegistryAccess.IsPortable);
            Console.WriteLine("Translation path:  " + translationPath);
            Console.WriteLine("Language:          " + RegistryAccess.GetCurrentLanguageName());
            Console.WriteLine("Licence installed: " + RegistryAccess.IsLicenseInstalled + " (" + RegistryAccess.RetrieveLicenseCode() + ")");
            Console.WriteLine("Trial installed:   " + RegistryAccess.IsTrialInstalled);
            Console.WriteLine("Trial valid:       " + RegistryAccess.IsTrialValid);
        }
    }
}
