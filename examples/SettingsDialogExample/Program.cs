using System;
using System.IO;
using System.Windows.Forms;
using Fort;
using FortLanguage;
using FortRegistry;
using FortSettings;
using Interfaces;

namespace SettingsDialogExample
{
    /// <summary>
    /// Shows the settings dialog as a calling program does; each call the dialog makes to its
    /// caller is written to the console. Any argument opens the password manager tab.
    /// </summary>
    class Program : IPassphraseDialog, IStandaloneMainWindow
    {
        public void ShowHidePassphraseVerifycationBox(bool show)
        {
            Console.WriteLine("ShowHidePassphraseVerifycationBox(" + show + ")");
        }

        public void SetPasswordAutoEncryptState(bool state)
        {
            Console.WriteLine("SetPasswordAutoEncryptState(" + state + ")");
        }

        public void AdjustAutoEncryptPasswordsTimerInterval(int minutes)
        {
            Console.WriteLine("AdjustAutoEncryptPasswordsTimerInterval(" + minutes + ")");
        }

        [STAThread]
        static void Main(string[] args)
        {
            Program caller = new Program();
            Translator translator = new Translator(RegistryAccess.GetTranslationPath());
            Properties props = Properties.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml"));

            SettingsDialog dialog = new SettingsDialog(translator, caller, props, caller);
            if (args.Length > 0)
            {
                dialog.SetActiveTabpage(dialog.GetPasswordManagerTabPage());
            }

            Application.Run(dialog);
        }
    }
}
