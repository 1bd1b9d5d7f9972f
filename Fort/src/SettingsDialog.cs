/*
 * Shows and edits the program's settings in a tabbed dialog, tying each control to a field of the
 * shared Properties object passed in. The constructor copies the stored values into the controls,
 * each change handler writes straight back into that object, and FormClosing calls Save to persist
 * it. Choosing a language stores the name in the registry and retranslates every text through
 * translateAll. Some handlers also push changes to the passphrase dialog, the standalone window or
 * the clipboard monitor process. Three options are disabled, with a note added to their texts,
 * unless the license manager reports registration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FortLanguage;
using FortSettings;
using FortRegistry;
using lsm;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using Interfaces;
using System.IO;
using FortMachine;

namespace Fort
{
    public partial class SettingsDialog : Form
    {
        #region DLL import for setting theme of controls in the dialog

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        #endregion

        #region Private members

        /// <summary>
        /// Supplies the language list and all texts; every lookup passes the language name read
        /// fresh from the registry, not a cached one.
        /// </summary>
        private Translator _translator = null;
        /// <summary>
        /// True only from just before the constructor sets the combo box text until the
        /// SelectedIndexChanged that this raises, which clears it so the first selection shows no
        /// notice.
        /// </summary>
        private bool _opening = false;
        /// <summary>
        /// Told to show or hide its verification box whenever that setting changes.
        /// </summary>
        private IPassphraseDialog _parent = null;
        private Properties _props = null;
        /// <summary>
        /// Optional, default null; handlers that notify it skip the call when it is null.
        /// </summary>
        private IStandaloneMainWindow _standaloneWindowClient = null;
        /// <summary>
        /// Created per dialog; its IsRegistered result decides both the enabled state and the texts
        /// of the filename and keyfile options.
        /// </summary>
        private LicenseManager _LicenseManager = null;

        #endregion

        #region Constructor

        public SettingsDialog(Translator translator,
            IPassphraseDialog parent, Properties props, IStandaloneMainWindow standaloneWindowClient = null)
        {
            // Must run first because it creates every control and wires their handlers. Each
            // Checked assignment below that turns a box on raises that box's handler, which writes
            // the same value back and runs any side effect.
            InitializeComponent();

            _props = props;

            _standaloneWindowClient = standaloneWindowClient;

            _translator = translator;

            _parent = parent;

            _LicenseManager = new LicenseManager();

            // Replaces the designer's Segoe UI 9 point font with the system message box font.
            this.Font = SystemFonts.MessageBoxFont;

            checkBoxShowConfirmation.Checked = _props.ShowSuccessfulConfirmation;

            checkBoxMakeBackup.Checked = _props.MakeBackupBeforeEncryption;

            checkBoxUnsecurePassphrases.Checked = _props.AllowUnsecurePassphrases;

            checkBoxEncryptDirsRecursively.Checked = _props.EncryptDirectoriesRecursively;

            // When true, the handler enables the interval label and spinner and informs the
            // standalone window if one was given.
            checkBoxPasswordProtection.Checked = _props.EnablePasswordManagerProtectionTimer;

            checkBoxEncryptFilenames.Checked = _props.EncryptFilenames;

            checkBoxDecryptFilenames.Checked = _props.DecryptFilenames;

            // When true, the handler already calls the passphrase dialog during construction.
            checkBoxVerifyPassphrase.Checked = _props.VerifyEncryptionPassphrase;

            foreach (Language l in _translator.Languages)
            {
                comboBoxLanguage.Items.Add(l.Name);
            }

            // Set after the items are filled and just before the Text assignment, which selects
            // the matching item and raises SelectedIndexChanged.
            _opening = true;

            // With no languages the text is never set, so translateAll does not run and the
            // controls keep their designer texts.
            if (comboBoxLanguage.Items.Count > 0)
            {
                comboBoxLanguage.Text = RegistryAccess.GetCurrentLanguageName();
            }

            textBoxVirtualKeyboard.Text = _props.VirtualKeyBoardPath;

            // When true, the handler starts the monitor process if none is running yet.
            checkBoxClipboardMonitor.Checked = _props.EnableClipboardMonitor;

            // The spinner accepts only 1 to 500, so a stored value outside that range throws
            // ArgumentOutOfRangeException. A value other than the designer's 5 raises
            // ValueChanged, which forwards it to the standalone window.
            numericUpDownPasswordsAutoEncryp.Value = _props.PasswordAutoEncryptionIntervalInMinutes;

            checkBoxRememberKeyfile.Checked = _props.RememberKeyfilePathForFiles;

            // Unregistered copies get these three boxes disabled, yet they still show the stored
            // values set above.
            if (_LicenseManager.IsRegistered == false)
            {
                checkBoxEncryptFilenames.Enabled = false;

                checkBoxDecryptFilenames.Enabled = false;

                checkBoxRememberKeyfile.Enabled = false;
            }
            else
            {
                checkBoxEncryptFilenames.Enabled = true;
                checkBoxDecryptFilenames.Enabled = true;
                checkBoxRememberKeyfile.Enabled = true;
            }

            textBoxPasswordStorage.Text = _props.PasswordStoragePath;
        }

        /// <summary>
        /// Together with GetPasswordManagerTabPage, this lets a caller open the dialog on the
        /// password manager tab without reaching the private page field.
        /// </summary>
        public void SetActiveTabpage(TabPage page)
        {
            tabControlSettings.SelectedTab = page;
        }

        public TabPage GetPasswordManagerTabPage()
        {
            return tabPage4;
        }

        #endregion

        #region Private methods

        private void translateAll()
        {
            label1.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Version") + " " +
                Assembly.GetExecutingAssembly() .GetName().Version.ToString();

            checkBoxShowConfirmation.Text =
                _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Show confirmation after successful encryption");

            checkBoxMakeBackup.Text =
                _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Make a backup before encryption");

            checkBoxUnsecurePassphrases.Text =
                _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Allow unsecure passphrases");

            checkBoxEncryptDirsRecursively.Text =
             _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Encrypt directories recursively");

            checkBoxVerifyPassphrase.Text =
                _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Verify passphrase before encryption");

            // The unregistered branch adds an untranslated note after the translated text.
            if (_LicenseManager.IsRegistered)
            {
                checkBoxEncryptFilenames.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "On encryption, also encrypt filenames");

                checkBoxDecryptFilenames.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "On decryption, also decrypt filenames");

                checkBoxRememberKeyfile.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Remember keyfile path for files");
            }
            else
            {
                checkBoxEncryptFilenames.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "On encryption, also encrypt filenames")
                    + " (Available in Pro edition)";

                checkBoxDecryptFilenames.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "On decryption, also decrypt filenames")
                    + " (Available in Pro edition)";

                checkBoxRememberKeyfile.Text = _translator.GetTranslation(
                    RegistryAccess.GetCurrentLanguageName(), "Remember keyfile path for files") + " (Available in Pro edition)";

            }

            labelLanguage.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Language:");

            tabPage1.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "General");

            tabPage2.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Interface");

            tabPage3.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Misc");

            tabPage4.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Password manager");

            linkLabel1.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Homepage");

            buttonClose.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Close");

            labelAutoEncryptInterval.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Interval (minutes)");

            this.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Settings");

            label2.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Virtual keyboard:");

            checkBoxPasswordProtection.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Auto encrypt passwords");

            checkBoxClipboardMonitor.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Enable clipboard monitor");

            labelPasswordStorageInfo.Text = _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), "Password storage:");
        }

        /// <summary>
        /// Like the other checkbox handlers, this only changes the in-memory object; nothing is
        /// written to storage until the form closes.
        /// </summary>
        private void checkBoxShowConfirmation_CheckedChanged(object sender, EventArgs e)
        {
            _props.ShowSuccessfulConfirmation = checkBoxShowConfirmation.Checked;
        }

        private void checkBoxMakeBackup_CheckedChanged(object sender, EventArgs e)
        {
            _props.MakeBackupBeforeEncryption = checkBoxMakeBackup.Checked;
        }

        private void checkBoxUnsecurePassphrases_CheckedChanged(object sender, EventArgs e)
        {
            _props.AllowUnsecurePassphrases = checkBoxUnsecurePassphrases.Checked;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("https://www.vendor-homepage.example/");
            }
            catch (Exception ex)
            {
                // A failure to launch the link is shown to the user rather than thrown.
                MessageBox.Show(ex.Message, "Fort", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the settings; Escape reaches the same path
            // because this button is the form's CancelButton.
            this.Close();
        }

        private void checkBoxEncryptDirsRecursively_CheckedChanged(object sender, EventArgs e)
        {
            _props.EncryptDirectoriesRecursively = checkBoxEncryptDirsRecursively.Checked;
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the name first because translateAll reads it back from the registry.
            RegistryAccess.SetCurrentLanguageName(comboBoxLanguage.Text);

            translateAll();

            if (_opening == true)
            {
                _opening = false;

                return;
            }

            // Shown only for changes the user makes after the dialog has opened.
            MessageBox.Show(this, _translator.GetTranslation(RegistryAccess.GetCurrentLanguageName(), 
                "Translation will be fully available the next time you open the passphrase dialog."), "Fort", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void checkBoxVerifyPassphrase_CheckedChanged(object sender, EventArgs e)
        {
            _props.VerifyEncryptionPassphrase = checkBoxVerifyPassphrase.Checked;

            // Keeps the passphrase dialog's verification box in step with the setting at once.
            _parent.ShowHidePassphraseVerifycationBox(_props.VerifyEncryptionPassphrase);
        }

        private void SettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The single place where settings are persisted; it runs however the dialog is closed.
            _props.Save();
        }

        private void buttonSelectedKeyboard_Click(object sender, EventArgs e)
        {
            // The path changes only when the user confirms; Cancel leaves both the text box and
            // the setting as they were.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "Executable files (*.exe) | *.exe";
            
            if(dlg.ShowDialog(this) == DialogResult.OK)
            {
                textBoxVirtualKeyboard.Text = dlg.FileName;

                _props.VirtualKeyBoardPath = dlg.FileName;
            }
        }

        private bool IsClipboardMonitorRunning()
        {
            // Matches by process name without extension, so any process of that name from any
            // folder counts as running.
            Process[] runningProcesses = Process.GetProcessesByName("ClipboardMonitor");
            if (runningProcesses.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void checkBoxClipboardMonitor_CheckedChanged(object sender, EventArgs e)
        {
            _props.EnableClipboardMonitor = checkBoxClipboardMonitor.Checked;

            // Expects the monitor executable in the same folder as the running assembly.
            string executable = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ClipboardMonitor.exe";

            if (_props.EnableClipboardMonitor)
            {
                try
                {
                    // Starting and registering happen only when no instance exists; any exception
                    // is ignored, and the setting stays enabled.
                    if (IsClipboardMonitorRunning() == false)
                    {
                        Process.Start(executable);

                        RegistryAccess.EnableClipboardMonitor(true, executable);
                    }
                }
                catch
                {
                }
            }
            else
            {
                if (IsClipboardMonitorRunning() == true)
                {
                    // Stops the first process found with that name; the registry entry is cleared
                    // whether or not one was running.
                    Process.GetProcessesByName("ClipboardMonitor")[0].Kill();
                }

                RegistryAccess.EnableClipboardMonitor(false, null);
            }
        }

        private void checkBoxPasswordProtection_CheckedChanged(object sender, EventArgs e)
        {
            _props.EnablePasswordManagerProtectionTimer = checkBoxPasswordProtection.Checked;

            // The interval controls are editable only while auto encryption is on, matching their
            // disabled designer state.
            if (checkBoxPasswordProtection.Checked == true)
            {
                labelAutoEncryptInterval.Enabled = true;

                numericUpDownPasswordsAutoEncryp.Enabled = true;
            }
            else
            {
                labelAutoEncryptInterval.Enabled = false;

                numericUpDownPasswordsAutoEncryp.Enabled = false;
            }

            if (_standaloneWindowClient != null)
            {
                // The client receives the negated flag, so checking the box sends false.
                _standaloneWindowClient.SetPasswordAutoEncryptState(!_props.EnablePasswordManagerProtectionTimer);
            }
        }

        private void numericUpDownPasswordsAutoEncryp_ValueChanged(object sender, EventArgs e)
        {
            // The cast loses nothing: the spinner holds whole numbers from 1 to 500, so a value of
            // 5 becomes 5 minutes.
            _props.PasswordAutoEncryptionIntervalInMinutes = (int)numericUpDownPasswordsAutoEncryp.Value;

            if (_standaloneWindowClient != null)
            {
                _standaloneWindowClient.AdjustAutoEncryptPasswordsTimerInterval(
                    _props.PasswordAutoEncryptionIntervalInMinutes);
            }
        }

        private void checkBoxEncryptFilenames_CheckedChanged(object sender, EventArgs e)
        {
            _props.EncryptFilenames = checkBoxEncryptFilenames.Checked;
        }

        private void checkBoxDecryptFilenames_CheckedChanged(object sender, EventArgs e)
        {
            _props.DecryptFilenames = checkBoxDecryptFilenames.Checked;
        }

        private void buttonSelectPasswordStorage_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Fort password storage files (*.json)|*.json";

            if(dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If the encrypted form (path plus the encrypted extension) exists, it is
                    // copied and the old file is kept. Otherwise the plain file, where there is
                    // one yet, is copied and the original is deleted. File.Copy throws if the
                    // target exists, and the catch then leaves the stored path unchanged.
                    if(File.Exists(_props.PasswordStoragePath + FortMachineConstants.ENCRYPTED_FILE_EXTENSION) == true)
                    {
                        File.Copy(_props.PasswordStoragePath + FortMachineConstants.ENCRYPTED_FILE_EXTENSION,
                            dlg.FileName + FortMachineConstants.ENCRYPTED_FILE_EXTENSION);
                    }
                    else if(File.Exists(_props.PasswordStoragePath) == true)
                    {
                        File.Copy(_props.PasswordStoragePath, dlg.FileName);

                        File.Delete(_props.PasswordStoragePath);
                    }

                    // Reached only when any copy succeeded; if neither file existed, only the
                    // stored path and its text box change.
                    _props.PasswordStoragePath = dlg.FileName;

                    textBoxPasswordStorage.Text = dlg.FileName;
                }
                catch(Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Fort", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void checkBoxRememberKeyfile_CheckedChanged(object sender, EventArgs e)
        {
            _props.RememberKeyfilePathForFiles = checkBoxRememberKeyfile.Checked;
        }

        #endregion
    }
}
