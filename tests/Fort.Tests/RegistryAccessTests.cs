using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using FortRegistry;
using Microsoft.Win32;
using Xunit;

namespace Fort.Tests
{
    public class RegistryAccessTests
    {
        const string FortKey = @"Software\FortCryptoextension";

        [Fact]
        public void FirstUseCreatesThePortableLanguageKeyAndStoresTheLanguage()
        {
            using (new RegistrySnapshot())
            {
                string assemblyFolder = Path.GetDirectoryName(typeof(RegistryAccess).Assembly.Location);

                // With no machine key the copy counts as portable, and the language folder is
                // "Lang\" beside the assembly.
                Assert.True(RegistryAccess.IsPortable);
                Assert.Equal(assemblyFolder + "\\Lang\\", RegistryAccess.GetTranslationPath());
                Assert.Equal("English", RegistryAccess.GetCurrentLanguageName());

                RegistryAccess.SetCurrentLanguageName("German");

                Assert.Equal("German", RegistryAccess.GetCurrentLanguageName());
            }
        }

        [Fact]
        public void AnInstalledCopyTakesTheLanguagePathFromTheMachineKey()
        {
            using (new RegistrySnapshot())
            {
                RegistryKey machineKey = Registry.LocalMachine.CreateSubKey(FortKey);
                machineKey.SetValue("InstallPath", "/opt/fort/Lang");
                machineKey.Close();

                Assert.False(RegistryAccess.IsPortable);
                // A backslash is always appended to InstallPath, even when the path uses forward
                // slashes: "/opt/fort/Lang" gives "/opt/fort/Lang\".
                Assert.Equal("/opt/fort/Lang\\", RegistryAccess.GetTranslationPath());
            }
        }

        [Fact]
        public void ALicenceCodeIsStoredAndReadBack()
        {
            using (new RegistrySnapshot())
            {
                Assert.False(RegistryAccess.IsLicenseInstalled);

                Assert.True(RegistryAccess.InstallLicenseCode("ABCD-1234"));

                Assert.True(RegistryAccess.IsLicenseInstalled);
                Assert.Equal("ABCD-1234", RegistryAccess.RetrieveLicenseCode());
            }
        }

        [Fact]
        public void AFreshTrialIsValid()
        {
            using (new RegistrySnapshot())
            {
                Assert.False(RegistryAccess.IsTrialInstalled);

                Assert.True(RegistryAccess.InstallTrial());

                Assert.True(RegistryAccess.IsTrialInstalled);
                Assert.True(RegistryAccess.IsTrialValid);
            }
        }

        [Fact]
        public void ATrialIsInvalidWhenExpiredInTheFutureTamperedOrMissing()
        {
            using (new RegistrySnapshot())
            {
                // With no Trial value at all, the trial is not valid.
                Assert.False(RegistryAccess.IsTrialValid);

                // A trial lasts 14 days counted in whole days of local time: 14 days back is still
                // valid, 15 is expired.
                WriteTrial(DateTime.Now.AddDays(-15).ToString("yyyy-MM-dd"), null);
                Assert.False(RegistryAccess.IsTrialValid);

                WriteTrial(DateTime.Now.AddDays(-14).ToString("yyyy-MM-dd"), null);
                Assert.True(RegistryAccess.IsTrialValid);

                // A start date in the future is rejected.
                WriteTrial(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"), null);
                Assert.False(RegistryAccess.IsTrialValid);

                // Today's date with an Integrity value that does not match its hash is rejected.
                WriteTrial(DateTime.Now.ToString("yyyy-MM-dd"), "0000");
                Assert.False(RegistryAccess.IsTrialValid);
            }
        }

        /// <summary>
        /// Writes the trial values directly. A null integrity stores the lowercase hex SHA-256 of
        /// the UTF-8 date text, 64 characters. Any other string stands for a changed value.
        /// </summary>
        static void WriteTrial(string date, string integrity)
        {
            string sha = string.Concat(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(date)).Select(b => b.ToString("x2")));

            RegistryKey key = Registry.CurrentUser.CreateSubKey(FortKey);
            key.SetValue("Trial", date);
            key.SetValue("Integrity", integrity ?? sha);
            key.Close();
        }
    }
}
