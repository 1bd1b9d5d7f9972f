using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FortLanguage;
using FortRegistry;
using FortSettings;
using Interfaces;
using Microsoft.Win32;
using Xunit;

namespace Fort.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own snapshot, temp folder
    /// and call list, disposed afterwards.
    /// </summary>
    public class SettingsDialogTests : IDisposable
    {
        /// <summary>
        /// The program that opens the dialog: it writes down each call that it gets.
        /// </summary>
        class Caller : IPassphraseDialog, IStandaloneMainWindow
        {
            public List<string> Calls = new List<string>();

            public void ShowHidePassphraseVerifycationBox(bool show)
            {
                Calls.Add("ShowHidePassphraseVerifycationBox " + show);
            }

            public void SetPasswordAutoEncryptState(bool state)
            {
                Calls.Add("SetPasswordAutoEncryptState " + state);
            }

            public void AdjustAutoEncryptPasswordsTimerInterval(int minutes)
            {
                Calls.Add("AdjustAutoEncryptPasswordsTimerInterval " + minutes);
            }
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so the keys are already cleared when
        /// the translator reads the translation path.
        /// </summary>
        readonly RegistrySnapshot _registry = new RegistrySnapshot();
        readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly Caller _caller = new Caller();
        readonly Translator _translator;
        SettingsDialog _dialog;

        public SettingsDialogTests()
        {
            Directory.CreateDirectory(_folder);
            _translator = new Translator(RegistryAccess.GetTranslationPath());
        }

        public void Dispose()
        {
            // The dialog is disposed before the registry is restored and the folder deleted, since
            // closing it writes settings there.
            _dialog?.Dispose();
            _registry.Dispose();
            Directory.Delete(_folder, true);
        }

        string SettingsFile
        {
            get { return Path.Combine(_folder, "Settings.xml"); }
        }

        void Open()
        {
            // The previous dialog is disposed so that a second Open reads the settings it saved.
            // Building the dialog must show no window.
            _dialog?.Dispose();
            Assert.Empty(Modal.Close(() => _dialog = new SettingsDialog(_translator, _caller, Properties.Load(SettingsFile), _caller)));
        }

        T Find<T>(string name) where T : Control
        {
            // Single fails when the name is missing or used twice anywhere in the dialog's control
            // tree.
            return (T)_dialog.Controls.Find(name, true).Single();
        }

        [Fact]
        public void OpensWithTheStoredSettingsInTheCurrentLanguageAndTheProOptionsDisabled()
        {
            // Loading a file that does not exist yet gives the defaults, which this test relies
            // on.
            Properties stored = Properties.Load(SettingsFile);
            stored.MakeBackupBeforeEncryption = true;
            stored.VirtualKeyBoardPath = "/opt/keyboard.exe";
            stored.Save();
            RegistryAccess.SetCurrentLanguageName("German");

            Open();

            Assert.True(Find<CheckBox>("checkBoxMakeBackup").Checked);
            Assert.False(Find<CheckBox>("checkBoxShowConfirmation").Checked);
            Assert.Equal("/opt/keyboard.exe", Find<TextBox>("textBoxVirtualKeyboard").Text);
            // With nothing stored, the interval is 5 minutes and the storage file name ends in
            // Passwords.json.
            Assert.Equal(5, Find<NumericUpDown>("numericUpDownPasswordsAutoEncryp").Value);
            Assert.EndsWith("Passwords.json", Find<TextBox>("textBoxPasswordStorage").Text);
            Assert.Equal("German", Find<ComboBox>("comboBoxLanguage").Text);
            Assert.Equal("Einstellungen", _dialog.Text);
            Assert.Equal("Schließen", Find<Button>("buttonClose").Text);
            Assert.Equal("Version " + typeof(SettingsDialog).Assembly.GetName().Version, Find<Label>("label1").Text);
            Assert.Equal("Beim Verschlüsseln auch die Dateinamen verschlüsseln (Available in Pro edition)", Find<CheckBox>("checkBoxEncryptFilenames").Text);
            // The Pro options stay disabled, and their suffix stays in English even when the
            // language is German.
            foreach (string name in new[] { "checkBoxEncryptFilenames", "checkBoxDecryptFilenames", "checkBoxRememberKeyfile" })
            {
                Assert.False(Find<CheckBox>(name).Enabled);
                Assert.EndsWith(" (Available in Pro edition)", Find<CheckBox>(name).Text);
            }
        }

        [Fact]
        public void GeneralOptionsAreSavedOnEscapeAndOnClose()
        {
            string[] options = { "checkBoxShowConfirmation", "checkBoxMakeBackup", "checkBoxUnsecurePassphrases", "checkBoxEncryptDirsRecursively" };
            Open();
            foreach (string name in options)
            {
                Find<CheckBox>(name).Checked = true;
            }

            // Escape is sent with xdotool to the modal dialog's own window, with --sync waiting
            // for focus. Escape must save the options just as Close does.
            Modal.Answer(() => _dialog.ShowDialog(), dialog => Process.Start("xdotool", "windowfocus --sync " + dialog.Handle + " key Escape").Dispose());

            Open();
            Assert.All(options, name => Assert.True(Find<CheckBox>(name).Checked));
            Find<CheckBox>("checkBoxMakeBackup").Checked = false;
            // Shown without blocking, so that clicking Close ends it and saves.
            _dialog.Show();

            Find<Button>("buttonClose").PerformClick();

            Assert.False(Properties.Load(SettingsFile).MakeBackupBeforeEncryption);
            Assert.True(Properties.Load(SettingsFile).ShowSuccessfulConfirmation);
        }

        [Fact]
        public void ChangingTheLanguageStoresItTranslatesTheCaptionsAndShowsTheNotice()
        {
            Open();
            Assert.Equal("Close", Find<Button>("buttonClose").Text);

            // Setting the text alone changes the language and shows exactly one notice.
            Form notice = Assert.Single(Modal.Close(() => Find<ComboBox>("comboBoxLanguage").Text = "German"));

            Assert.Equal("German", RegistryAccess.GetCurrentLanguageName());
            Assert.Equal("Schließen", Find<Button>("buttonClose").Text);
            Assert.Equal("Die Übersetzung ist beim nächsten Öffnen des Passphrase-Dialogs vollständig verfügbar.", Modal.MessageText(notice));
        }

        [Fact]
        public void VerifyPassphraseTellsTheParentAtOnce()
        {
            Open();

            Find<CheckBox>("checkBoxVerifyPassphrase").Checked = true;
            Find<CheckBox>("checkBoxVerifyPassphrase").Checked = false;

            // Each change reaches the parent at once, not when the dialog closes.
            Assert.Equal(new[] { "ShowHidePassphraseVerifycationBox True", "ShowHidePassphraseVerifycationBox False" }, _caller.Calls);
        }

        [Fact]
        public void AutoEncryptPasswordsSwitchesTheIntervalAndTellsTheStandaloneWindow()
        {
            Open();
            CheckBox autoEncrypt = Find<CheckBox>("checkBoxPasswordProtection");
            NumericUpDown interval = Find<NumericUpDown>("numericUpDownPasswordsAutoEncryp");

            autoEncrypt.Checked = true;
            Assert.True(interval.Enabled && Find<Label>("labelAutoEncryptInterval").Enabled);
            interval.Value = 42;
            autoEncrypt.Checked = false;
            Assert.False(interval.Enabled || Find<Label>("labelAutoEncryptInterval").Enabled);

            // Each change is passed to the standalone window as it happens, in this order,
            // including the new interval.
            Assert.Equal(new[] { "SetPasswordAutoEncryptState False", "AdjustAutoEncryptPasswordsTimerInterval 42", "SetPasswordAutoEncryptState True" }, _caller.Calls);
        }

        [Fact]
        public void TheChosenVirtualKeyboardIsShownAndStoredAndCancelLeavesIt()
        {
            string keyboard = Path.Combine(_folder, "keyboard.exe");
            File.WriteAllText(keyboard, "");
            Open();
            _dialog.Show();
            _dialog.SetActiveTabpage((TabPage)Find<TabControl>("tabControlSettings").TabPages["tabPage2"]);
            Button select = Find<Button>("buttonSelectedKeyboard");

            // The first click picks the file. The second is cancelled, which must leave the chosen
            // path as it is. Each click opens exactly one window.
            Assert.Single(Modal.Answer(select.PerformClick, dialog => Modal.ChooseFile(dialog, keyboard)));
            Assert.Single(Modal.Answer(select.PerformClick, dialog => Modal.ChooseFile(dialog, null)));

            Assert.Equal(keyboard, Find<TextBox>("textBoxVirtualKeyboard").Text);
            _dialog.Close();
            Assert.Equal(keyboard, Properties.Load(SettingsFile).VirtualKeyBoardPath);
        }

        [Fact]
        public void TheClipboardMonitorIsStartedAndRegisteredThenKilledAndUnregistered()
        {
            string executable = Path.GetDirectoryName(typeof(SettingsDialog).Assembly.Location) + "\\ClipboardMonitor.exe";
            Open();

            Find<CheckBox>("checkBoxClipboardMonitor").Checked = true;
            // Exactly one ClipboardMonitor process may be running, so a copy left from elsewhere
            // fails this test.
            Process monitor = Process.GetProcessesByName("ClipboardMonitor").Single();
            Assert.Equal(executable, Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("ClipboardMonitor"));

            Find<CheckBox>("checkBoxClipboardMonitor").Checked = false;
            Assert.True(monitor.WaitForExit(5000));
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("ClipboardMonitor"));
        }

        [Fact]
        public void ThePasswordStorageIsMovedOrItsEncryptedFormCopied()
        {
            string first = Path.Combine(_folder, "first.json");
            string second = Path.Combine(_folder, "second.json");
            string third = Path.Combine(_folder, "third.json");
            Properties stored = Properties.Load(SettingsFile);
            // The stored storage file does not exist.
            stored.PasswordStoragePath = Path.Combine(_folder, "none.json");
            stored.Save();
            Open();
            _dialog.Show();
            _dialog.SetActiveTabpage(_dialog.GetPasswordManagerTabPage());
            Button select = Find<Button>("buttonSelectPasswordStorage");

            // Any "Fort" message is closed and the file dialog is answered. Exactly one window
            // must appear.
            Assert.Single(Modal.Answer(select.PerformClick, form => { if (form.Text == "Fort") form.Close(); else Modal.ChooseFile(form, first); }));
            Assert.Equal(first, Find<TextBox>("textBoxPasswordStorage").Text);

            // A plain storage file is moved: the old file is gone and the new one has the same
            // content.
            File.WriteAllText(first, "{}");
            Modal.Answer(select.PerformClick, dialog => Modal.ChooseFile(dialog, second));
            Assert.False(File.Exists(first));
            Assert.Equal("{}", File.ReadAllText(second));
            Assert.Equal(second, Find<TextBox>("textBoxPasswordStorage").Text);

            // With only the encrypted ".fort" form present, it is copied to the new name plus
            // ".fort" and the original is kept.
            File.Move(second, second + ".fort");
            Modal.Answer(select.PerformClick, dialog => Modal.ChooseFile(dialog, third));
            Assert.True(File.Exists(second + ".fort"));
            Assert.Equal("{}", File.ReadAllText(third + ".fort"));
            Assert.Equal(third, Find<TextBox>("textBoxPasswordStorage").Text);
        }

        [Fact]
        public void AFailedCopyShowsAnErrorAndKeepsThePasswordStorage()
        {
            string storage = Path.Combine(_folder, "storage.json");
            Properties stored = Properties.Load(SettingsFile);
            stored.PasswordStoragePath = storage;
            stored.Save();
            File.WriteAllText(storage + ".fort", "{}");
            // A file already at the target's ".fort" name makes the copy fail.
            File.WriteAllText(Path.Combine(_folder, "moved.json.fort"), "");
            Open();
            _dialog.Show();
            _dialog.SetActiveTabpage(_dialog.GetPasswordManagerTabPage());

            List<Form> forms = Modal.Answer(Find<Button>("buttonSelectPasswordStorage").PerformClick,
                form => { if (form.Text == "Fort") form.Close(); else Modal.ChooseFile(form, Path.Combine(_folder, "moved.json")); });

            // The last window is the error message. Both the shown and the saved path stay
            // unchanged.
            Assert.Equal("Fort", forms.Last().Text);
            Assert.Equal(storage, Find<TextBox>("textBoxPasswordStorage").Text);
            _dialog.Close();
            Assert.Equal(storage, Properties.Load(SettingsFile).PasswordStoragePath);
        }

        [Fact]
        public void TheHomepageLinkOpensTheUrlOrShowsAnError()
        {
            Open();
            LinkLabel link = Find<LinkLabel>("linkLabel1");
            // There is no public way to click a link, so the protected OnLinkClicked is invoked
            // through reflection.
            MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);

            // The test expects the error path: one "Fort" message with some text.
            Form error = Assert.Single(Modal.Close(() => onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));

            Assert.Equal("Fort", error.Text);
            Assert.NotEmpty(Modal.MessageText(error));
        }

        [Fact]
        public void ThePasswordManagerTabIsOpenedOnRequest()
        {
            Open();

            _dialog.SetActiveTabpage(_dialog.GetPasswordManagerTabPage());

            // The password manager tab is the one named tabPage4.
            Assert.Equal("tabPage4", Find<TabControl>("tabControlSettings").SelectedTab.Name);
        }
    }
}
