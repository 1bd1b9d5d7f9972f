using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FortRegistry;
using Xunit;

namespace Fort.Tests
{
    public class FortStandaloneTests
    {
        static void RunProgram(string path)
        {
            // Runs the program's entry point in this process with the path as its only argument,
            // so that Modal can see the windows it opens.
            System.Reflection.Assembly.Load("FortStandalone").EntryPoint.Invoke(null, new object[] { new[] { path } });
        }

        [Fact]
        public void OpensTheFileGivenOnTheCommandLine()
        {
            string script = Path.GetTempFileName();
            string marker = script + ".ran";
            // The file is a shell script that writes the marker file, so the test can see from
            // outside that the program opened the file.
            File.WriteAllText(script, "#!/bin/sh\necho ran > '" + marker + "'\n");
            using (Process chmod = Process.Start("chmod", "+x " + script))
            {
                // Waits for chmod so the file is executable before the program opens it.
                chmod.WaitForExit();
            }

            using (new RegistrySnapshot())
            {
                Assert.Empty(Modal.Close(() => RunProgram(script)));
            }

            // The script may run after the program returns, so this polls up to 50 times at 100
            // ms, about 5 seconds, before failing.
            for (int i = 0; i < 50 && !File.Exists(marker); i++)
            {
                Thread.Sleep(100);
            }

            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void AMissingFileShowsTheMessageInTheCurrentLanguage()
        {
            using (new RegistrySnapshot())
            {
                // Done first, as on a first run, where this call sets up the language key that the
                // next line writes to.
                RegistryAccess.GetTranslationPath();
                RegistryAccess.SetCurrentLanguageName("German");

                Form box = Assert.Single(Modal.Close(() => RunProgram("/nonexistent/file.txt")));

                Assert.Equal("Fort", box.Text);
                Assert.Equal("Die Datei existiert nicht. Vorgang abgebrochen.", Modal.MessageText(box));
            }
        }
    }
}
