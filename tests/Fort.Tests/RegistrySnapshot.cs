using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Fort.Tests
{
    /// <summary>
    /// Clears the keys that the code writes, so each test starts as on a first run, and puts back
    /// what was there when disposed.
    /// </summary>
    sealed class RegistrySnapshot : IDisposable
    {
        const string FortKey = @"Software\FortCryptoextension";
        const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// These initialisers run on construction: they save and then delete both Fort keys, so the
        /// code under test sees a first run.
        /// </summary>
        readonly Dictionary<string, object> _user = Take(Registry.CurrentUser, FortKey);
        readonly Dictionary<string, object> _machine = Take(Registry.LocalMachine, FortKey);
        /// <summary>
        /// The Run value is only saved, not removed. CreateSubKey makes sure the Run key exists.
        /// </summary>
        readonly object _run = Registry.CurrentUser.CreateSubKey(RunKey).GetValue("ClipboardMonitor");

        public void Dispose()
        {
            Put(Registry.CurrentUser, FortKey, _user);
            Put(Registry.LocalMachine, FortKey, _machine);

            RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey);
            if (_run == null)
            {
                // Nothing was there before, so any value a test added is removed. The false
                // argument means no error if it is absent.
                run.DeleteValue("ClipboardMonitor", false);
            }
            else
            {
                run.SetValue("ClipboardMonitor", _run);
            }

            run.Close();
        }

        static Dictionary<string, object> Take(RegistryKey hive, string name)
        {
            RegistryKey key = hive.OpenSubKey(name);
            if (key == null)
            {
                // Null means the key did not exist, and Put then leaves it absent. An empty
                // dictionary would recreate an empty key.
                return null;
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (string value in key.GetValueNames())
            {
                // Only the key's own values are kept. DeleteSubKeyTree below also drops subkeys,
                // which Put does not recreate.
                values[value] = key.GetValue(value);
            }

            key.Close();
            hive.DeleteSubKeyTree(name);
            return values;
        }

        static void Put(RegistryKey hive, string name, Dictionary<string, object> values)
        {
            // Deleted first so values a test added are dropped, not merged. The false argument
            // means no error if the key is absent.
            hive.DeleteSubKeyTree(name, false);
            if (values == null)
            {
                return;
            }

            RegistryKey key = hive.CreateSubKey(name);
            foreach (KeyValuePair<string, object> value in values)
            {
                key.SetValue(value.Key, value.Value);
            }

            key.Close();
        }
    }
}
