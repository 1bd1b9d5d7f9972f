using FortLanguage;
using FortRegistry;
using System.Linq;
using Xunit;

namespace Fort.Tests
{
    public class TranslatorTests
    {
        [Fact]
        public void TranslatesFromTheShippedFilesAndFallsBackToTheEnglishText()
        {
            using (new RegistrySnapshot())
            {
                Translator translator = new Translator(RegistryAccess.GetTranslationPath());

                // Only English and German files are shipped in the Lang folder.
                Assert.Equal(new[] { "English", "German" }, translator.Languages.Select(l => l.Name).OrderBy(n => n));
                Assert.Equal("Schließen", translator.GetTranslation("German", "Close"));
                Assert.Equal("Close", translator.GetTranslation("English", "Close"));
                // A text found in no file comes back unchanged.
                Assert.Equal("Not in any file", translator.GetTranslation("German", "Not in any file"));
                // An unknown language falls back to the English text.
                Assert.Equal("Close", translator.GetTranslation("Klingon", "Close"));
            }
        }
    }
}
