/*
 * Opens the PDFCreator help file at the HotFolder topic, using a language-specific CHM under
 * PdfCreatorPath if one exists and the English one otherwise.
 */
using System.IO;
using System.Windows.Forms;

namespace taldario.HotFolder.Utils
{
    public static class UserGuideUtil
    {
        public static string PdfCreatorPath { get; set; }

        private static string HelpFile { get; set; }

        public static void Show()
        {
            // Nothing opens until SetLanguage has picked an existing file; File.Exists returns
            // false for a null path.
            if (!File.Exists(HelpFile))
                return;

            Help.ShowHelp(null, HelpFile, HelpNavigator.Topic, "hotfolder/index.html");
        }

        public static void SetLanguage(string language)
        {
            // PdfCreatorPath must be set first. For "german", PDFCreator_german.chm is used if it
            // exists, and PDFCreator_english.chm otherwise.
            HelpFile = Path.Combine(PdfCreatorPath, "PDFCreator_english.chm");

            var languageSpecificHelpFile = Path.Combine(PdfCreatorPath, "PDFCreator_" + language + ".chm");

            if (File.Exists(languageSpecificHelpFile))
                HelpFile = languageSpecificHelpFile;
        }
    }
}
