using System;
using System.IO;
using System.Xml.Serialization;

namespace FortSettings
{
    /// <summary>
    /// The settings that the settings dialog edits, kept as XML in one file whose path the creator
    /// gives. Nothing is written until Save is called.
    /// </summary>
    public class Properties
    {
        private string _path;

        public bool ShowSuccessfulConfirmation { get; set; }
        public bool MakeBackupBeforeEncryption { get; set; }
        public bool AllowUnsecurePassphrases { get; set; }
        public bool EncryptDirectoriesRecursively { get; set; }
        public bool EnablePasswordManagerProtectionTimer { get; set; }
        public bool EncryptFilenames { get; set; }
        public bool DecryptFilenames { get; set; }
        public bool VerifyEncryptionPassphrase { get; set; }
        public bool EnableClipboardMonitor { get; set; }
        public bool RememberKeyfilePathForFiles { get; set; }
        public string VirtualKeyBoardPath { get; set; }
        public int PasswordAutoEncryptionIntervalInMinutes { get; set; } = 5;
        public string PasswordStoragePath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fort", "Passwords.json");

        /// <summary>
        /// Reads the settings from the file, or gives the defaults where it does not exist yet.
        /// </summary>
        public static Properties Load(string path)
        {
            Properties props = new Properties();

            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    props = (Properties)new XmlSerializer(typeof(Properties)).Deserialize(stream);
                }
            }

            props._path = path;

            return props;
        }

        public void Save()
        {
            using (FileStream stream = File.Create(_path))
            {
                new XmlSerializer(typeof(Properties)).Serialize(stream, this);
            }
        }
    }
}
