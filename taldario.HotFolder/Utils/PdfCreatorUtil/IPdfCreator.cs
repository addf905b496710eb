/*
 * Declares access to the printing application: its install path, reloading and reading its
 * settings, and per-printer lookups of a warning message, profile GUID and profile name. It also
 * looks up the autosave target directory for a profile GUID.
 */
using Microsoft.Win32;
using NLog;
using taldario.PDFCreator.Conversion.Settings;
using HotFolder.Settings;
using SystemInterface.Microsoft.Win32;

namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    public interface IPdfCreator
    {
        string PdfCreatorPath { get; set; }

        void ReloadSettings();
        PdfCreatorSettings Settings { get; }

        string GetPrinterWarningMessage(string printerName, ITranslationUtil translationUtil);
        string GetAutosaveTargetDirectory(string profileGuid);
        string GetProfileGuid(string printerName);
        string GetProfilenameForPrinter(string printerName);
    }
}
