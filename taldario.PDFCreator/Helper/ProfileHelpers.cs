using System.Windows.Forms;
using Microsoft.Win32;

namespace taldario.PDFCreator.Helper
{
    /// <summary>Another name of UserGuideHelper's topic help.</summary>
    public static class HelpFileUtil
    {
        public static void ShowHelp(Control parent, HelpTopic topic)
        {
            UserGuideHelper.ShowHelp(parent, topic);
        }
    }

    /// <summary>Whether the PDF viewer that a profile can open its documents with is installed: it registers its program path.</summary>
    public static class PdfArchitectCheck
    {
        public static string RegistryKey { get; set; } = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\PDFArchitect.exe";

        public static bool Installed()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(RegistryKey))
                return key?.GetValue("") is string path && System.IO.File.Exists(path);
        }
    }

    public static class PdfArchitectHelper
    {
        public static bool IsPdfArchitectInstalled => PdfArchitectCheck.Installed();
    }
}
