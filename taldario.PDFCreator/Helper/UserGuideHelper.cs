using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace taldario.PDFCreator.Helper
{
    /// <summary>The pages of the user guide that the dialogs open.</summary>
    public enum HelpTopic
    {
        AppGeneral,
        AppPrinters,
        AppTitle,
        AppApiServices,
        AppDebug,
        ProfileSettings,
        ProfileDocument,
        ProfileSaving,
        ProfileActions,
        ProfileImageFormats,
        ProfilePdf,
        PdfGeneral,
        PdfCompression,
        PdfSecurity,
        PdfSignature,
        CoverAndAttachment,
        PrintDocument,
        OpenEmailClient,
        SendEmailOverSmtp,
        RunScript,
        UploadWithFtp,
        AttachMe
    }

    /// <summary>Opens the user guide (PDFCreator_english.chm beside the program) at a topic's page.</summary>
    public static class UserGuideHelper
    {
        public static string HelpFile { get; set; } = Path.Combine(
            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? "", "PDFCreator_english.chm");

        /// <summary>Does nothing when the guide is not installed.</summary>
        public static void ShowHelp(Control parent, HelpTopic topic)
        {
            if (!File.Exists(HelpFile))
                return;

            Help.ShowHelp(parent, HelpFile, HelpNavigator.Topic, topic + ".html");
        }
    }
}
