using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using NLog;
using taldario.Controls.TabControl;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Core;
using taldario.PDFCreator.Core.Actions;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Utilities;
using taldario.PDFCreator.Utilities.Tokens;
using taldario.PDFCreator.ViewModels;
using taldario.PDFCreator.Views;
using Color = System.Drawing.Color;
using Keys = System.Windows.Forms.Keys;

namespace taldario.PDFCreator.Forms
{
    /// <summary>
    ///     Settings Form
    /// </summary>
    public partial class ProfileSettingsForm : Form
    {
        /// <summary>
        /// Every helper here casts its object arguments; passing the wrong type throws
        /// InvalidCastException, and a null passed where a value type is unboxed throws
        /// NullReferenceException.
        /// </summary>
        internal static object CheckProfile(object a) { return ProfileChecker.ProfileCheckDict((ConversionProfile) a); }

        /// <summary>
        /// Converts the result dictionary through its own bool conversion, so success means
        /// whatever that conversion reports, not that the dictionary is empty.
        /// </summary>
        internal static bool IsSuccess(object a) { return (bool) (ActionResultDict) a; }

        internal static bool ShowDefectiveProfilesWindow(object a) { return DefectiveProfilesWindow.ShowDialogTopMost((ActionResultDict) a); }

        internal static object GetApplicationSettings(object a) { return ((PdfCreatorSettings) a).ApplicationSettings; }

        internal static object GetProfileGuid(object a) { return ((ConversionProfile) a).Guid; }

        /// <summary>
        /// Stores the Guid as a plain string; the property name is used exactly as
        /// ApplicationSettings declares it.
        /// </summary>
        internal static void SetLastUsedProfileGuid(object a, object b) { ((ApplicationSettings) a).LastUsedProfileGuid = (string) b; }

        internal static void SetProfileGuid(object a, object b) { ((ConversionProfile) a).Guid = (string) b; }

        internal static object GetTranslation(object a, object b, object c) { return TranslationUtil.GetTranslation((string) a, (string) b, (string) c); }

        internal static void SetProfileName(object a, object b) { ((ConversionProfile) a).Name = (string) b; }

        internal static void SetTemporary(object a, bool b) { ((taldario.PDFCreator.Conversion.Settings.Properties) a).Temporary = b; }

        internal static void SetRenamable(object a, bool b) { ((taldario.PDFCreator.Conversion.Settings.Properties) a).Renamable = b; }

        internal static void SetDeletable(object a, bool b) { ((taldario.PDFCreator.Conversion.Settings.Properties) a).Deletable = b; }

        internal static void SetEditable(object a, bool b) { ((taldario.PDFCreator.Conversion.Settings.Properties) a).Editable = b; }

        internal static void SetDefault(object a, bool b) { ((taldario.PDFCreator.Conversion.Settings.Properties) a).IsDefault = b; }

        internal static void HideControl(object a) { ((Control) a).Hide(); }

        /// <summary>
        /// Counts through ICollection, so any profile collection type works as long as it
        /// implements that interface.
        /// </summary>
        internal static int GetProfileCount(object a) { return ((ICollection<ConversionProfile>) a).Count; }

        /// <summary>
        /// Ordinal, case-sensitive comparison that throws NullReferenceException when the first
        /// argument is null; use AreStringsEqual where either side may be null.
        /// </summary>
        internal static bool StringEquals(object a, object b) { return ((string) a).Equals((string) b); }

        internal static MessageWindowResponse ShowMessageTopMost(object a, object b, MessageWindowButtons buttons, MessageWindowIcon icon) { return MessageWindow.ShowTopMost((string) a, (string) b, buttons, icon); }

        internal static void SetQuestionText(object a, object b) { ((InputBoxWindow) a).QuestionText = (string) b; }

        internal static void SetInputText(object a, object b) { ((InputBoxWindow) a).InputText = (string) b; }

        internal static void SetWindowTitle(object a, object b) { ((System.Windows.Window) a).Title = (string) b; }

        internal static object GetInputText(object a) { return ((InputBoxWindow) a).InputText; }

        /// <summary>
        /// Throws on a null string, so input text must be set before it is trimmed; whitespace-only
        /// input becomes an empty string.
        /// </summary>
        internal static object TrimString(object a) { return ((string) a).Trim(); }

        /// <summary>
        /// The == operator on strings accepts null on both sides and also compares ordinally, so
        /// two nulls count as equal.
        /// </summary>
        internal static bool AreStringsEqual(object a, object b) { return (string) a == (string) b; }

        internal static object GetProfileByName(object a, object b) { return ((PdfCreatorSettings) a).GetProfileByName((string) b); }

        /// <summary>
        /// The copy still carries the source Guid until SetProfileGuid replaces it.
        /// </summary>
        internal static object CopyProfile(object a) { return ((ConversionProfile) a).Copy(); }

        /// <summary>
        /// Returns a fresh value on every call, so each copied profile can get its own identity
        /// instead of sharing the source profile's Guid.
        /// </summary>
        internal static Guid NewGuid() { return Guid.NewGuid(); }

        internal static int GetComboBoxItemCount(object a) { return ((ComboBox.ObjectCollection) a).Count; }

        internal static void LogWarning(object a, object b) { ((Logger) a).Warn((string) b); }

        internal static object GetPrinterByProfile(object a, object b) { return ((PdfCreatorSettings) a).GetPrinterByProfile((ConversionProfile) b); }

        /// <summary>
        /// The index must lie within the list, otherwise IList.RemoveAt throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void RemoveProfileAt(object a, int b) { ((IList<ConversionProfile>) a).RemoveAt(b); }

        /// <summary>
        /// Same range rule as RemoveProfileAt; removing at the same index from both keeps profile
        /// list and combo box in step only if they were in the same order beforehand.
        /// </summary>
        internal static void RemoveComboBoxItemAt(object a, int b) { ((ComboBox.ObjectCollection) a).RemoveAt(b); }

        internal static object ReplaceTokens(object a, object b) { return ((TokenReplacer) a).ReplaceTokens((string) b); }

        internal static object GetStampFontName(object a) { return ((Stamping) a).FontName; }

        /// <summary>
        /// Font size is a float, so values such as 10.5 survive the round trip through the font
        /// dialog.
        /// </summary>
        internal static float GetStampFontSize(object a) { return ((Stamping) a).FontSize; }

        internal static void SetDialogFont(object a, object b) { ((FontDialog) a).Font = (System.Drawing.Font) b; }

        internal static DialogResult ShowCommonDialog(object a) { return ((CommonDialog) a).ShowDialog(); }

        internal static object GetDialogFont(object a) { return ((FontDialog) a).Font; }

        internal static object GetFontName(object a) { return ((System.Drawing.Font) a).Name; }

        internal static void SetStampFontName(object a, object b) { ((Stamping) a).FontName = (string) b; }

        internal static void SetStampPostScriptFontName(object a, object b) { ((Stamping) a).PostScriptFontName = (string) b; }

        internal static float GetFontSize(object a) { return ((System.Drawing.Font) a).Size; }

        internal static void SetStampFontSize(object a, float b) { ((Stamping) a).FontSize = b; }

        /// <summary>
        /// Only two format arguments are supplied, so a format string referring to {2} or higher
        /// throws FormatException.
        /// </summary>
        internal static object FormatString(object a, object b, object c) { return string.Format((string) a, b, c); }

        internal static void SetDialogColor(object a, Color b) { ((ColorDialog) a).Color = b; }

        internal static Color GetDialogColor(object a) { return ((ColorDialog) a).Color; }

        internal static void SetStampColor(object a, Color b) { ((Stamping) a).Color = b; }

        /// <summary>
        /// string.Concat treats null parts as empty, so a missing piece yields a shorter string
        /// rather than an exception.
        /// </summary>
        internal static object ConcatStrings(object a, object b, object c, object e) { return string.Concat((string) a, (string) b, (string) c, (string) e); }

        internal static void SetFileDialogFilter(object a, object b) { ((FileDialog) a).Filter = (string) b; }

        internal static void SetFileDialogTitle(object a, object b) { ((FileDialog) a).Title = (string) b; }

        internal static void SetFileDialogFileName(object a, object b) { ((FileDialog) a).FileName = (string) b; }

        /// <summary>
        /// Returns null for a root path or a bare file name with no directory part, which then
        /// leaves the dialog's initial directory unset.
        /// </summary>
        internal static object GetDirectoryName(object a) { return Path.GetDirectoryName((string) a); }

        internal static void SetFileDialogInitialDirectory(object a, object b) { ((FileDialog) a).InitialDirectory = (string) b; }

        internal static object GetFileDialogFileName(object a) { return ((FileDialog) a).FileName; }

        internal static object MakeValidFileName(object a) { return FileUtil.MakeValidFileName((string) a); }

        internal static void SetFolderDialogDescription(object a, object b) { ((FolderBrowserDialog) a).Description = (string) b; }

        internal static void SetShowNewFolderButton(object a, bool b) { ((FolderBrowserDialog) a).ShowNewFolderButton = b; }

        internal static object GetSelectedPath(object a) { return ((FolderBrowserDialog) a).SelectedPath; }

        internal static object MakeValidFolderName(object a) { return FileUtil.MakeValidFolderName((string) a); }

        /// <summary>
        /// The factor is a double while slider-style controls often work with ints, so conversions
        /// around it can round.
        /// </summary>
        internal static double GetJpegCompressionFactor(object a) { return ((CompressColorAndGray) a).JpegCompressionFactor; }

        internal static bool IsControlEnabled(object a) { return ((Control) a).Enabled; }

        internal static void SetJpegCompressionFactor(object a, double b) { ((CompressColorAndGray) a).JpegCompressionFactor = b; }

        /// <summary>
        /// Caps a value, for example Min(120, 100) gives 100.
        /// </summary>
        internal static int Min(int a, int b) { return Math.Min(a, b); }

        /// <summary>
        /// Every SuspendLayout needs a matching ResumeControlLayout, otherwise the control stops
        /// laying out its children.
        /// </summary>
        internal static void SuspendControlLayout(object a) { ((Control) a).SuspendLayout(); }

        internal static object GetTranslator() { return TranslationUtil.TranslatorInstance; }

        internal static void TranslateObject(object a, object b) { ((Translator) a).Translate(b); }

        internal static void SelectText(object a, int b, int c) { ((TextBoxBase) a).Select(b, c); }

        /// <summary>
        /// ResumeLayout without arguments also performs any layout that was postponed while
        /// suspended.
        /// </summary>
        internal static void ResumeControlLayout(object a) { ((Control) a).ResumeLayout(); }

        internal static void SelectTabPage(object a, object b) { ((PiTabControl) a).SelectTabPage((PiTabPage) b); }



        /// <summary>
        /// Blocks until the window closes and stays above other windows; read the passwords only
        /// after checking the response.
        /// </summary>
        internal static EncryptionPasswordResponse ShowEncryptionPasswordsDialog(object a) { return ((EncryptionPasswordsWindow) a).ShowDialogTopMost(); }

        internal static EncryptionPasswordResponse GetEncryptionPasswordResponse(object a) { return ((EncryptionPasswordsWindow) a).Response; }

        internal static object GetUserPassword(object a) { return ((EncryptionPasswordsWindow) a).UserPassword; }

        internal static object GetOwnerPassword(object a) { return ((EncryptionPasswordsWindow) a).OwnerPassword; }

        internal static bool FileExists(object a) { return File.Exists((string)a); }


        internal static void SetSignaturePasswordMessage(object a, object b) { ((SignaturePasswordWindow) a).Message = (string) b; }

        internal static object GetSignaturePasswordViewModel(object a) { return ((SignaturePasswordWindow) a).SignaturePasswordViewModel; }

        /// <summary>
        /// The result lives on the view model, not the window, so it must be read through
        /// GetSignaturePasswordViewModel first.
        /// </summary>
        internal static SignaturePasswordResult GetSignaturePasswordResult(object a) { return ((SignaturePasswordViewModel) a).Result; }


        internal static bool IsNullOrEmpty(object a) { return string.IsNullOrEmpty((string) a); }

        internal static bool IsPdfArchitectInstalled() { return PdfArchitectCheck.Installed(); }

        internal static Keys GetKeyCode(object a) { return ((KeyEventArgs) a).KeyCode; }

        internal static object GetSelectedPiTab(object a) { return ((PiTabControl) a).SelectedTab; }

        internal static void ShowHelpTopic(object a, HelpTopic topic) { HelpFileUtil.ShowHelp((Control) a, topic); }

        /// <summary>
        /// Turns a compile-time type handle into a Type so it can be compared with AreTypesEqual.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle a) { return Type.GetTypeFromHandle(a); }

        /// <summary>
        /// Reference comparison of Type objects; an exact match only, a derived type does not count
        /// as equal.
        /// </summary>
        internal static bool AreTypesEqual(Type a, Type b) { return a == b; }

        internal static object GetSelectedTab(object a) { return ((System.Windows.Forms.TabControl) a).SelectedTab; }

        /// <summary>
        /// Setting Cancel to true keeps the form open when set from a closing handler.
        /// </summary>
        internal static void SetCancel(object a, bool b) { ((CancelEventArgs) a).Cancel = b; }

        /// <summary>
        /// Tells a user-initiated close apart from shutdown or owner closing, which is needed
        /// before deciding whether to cancel.
        /// </summary>
        internal static CloseReason GetCloseReason(object a) { return ((FormClosingEventArgs) a).CloseReason; }

        /// <summary>
        /// Passing true releases managed resources as well as unmanaged ones.
        /// </summary>
        internal static void DisposeForm(object a, bool b) { ((ProfileSettingsForm) a).Dispose(b); }

        /// <summary>
        /// Pairs with a ResumeLayout once the designer-style setup finishes, same rule as
        /// SuspendControlLayout.
        /// </summary>
        internal static void SuspendLayoutForInit(object a) { ((Control) a).SuspendLayout(); }

        /// <summary>
        /// BeginInit must be balanced by EndInit, or the component stays in its initialising state.
        /// </summary>
        internal static void BeginComponentInit(object a) { ((ISupportInitialize) a).BeginInit(); }

        internal static object GetTitlePanelContent(object a) { return ((taldario.Controls.TitlePanel.TitlePanel) a).ContentPanel; }

        internal static void SetAnchor(object a, AnchorStyles b) { ((Control) a).Anchor = b; }

        internal static void SetAutoSize(object a, bool b) { ((Control) a).AutoSize = b; }

        internal static Color GetWhiteColor() { return Color.White; }

        internal static void SetForeColor(object a, Color b) { ((Control) a).ForeColor = b; }

        internal static void SetLocation(object a, System.Drawing.Point b) { ((Control) a).Location = b; }

        internal static void SetControlName(object a, object b) { ((Control) a).Name = (string) b; }

        internal static void SetSize(object a, System.Drawing.Size b) { ((Control) a).Size = b; }

        internal static void SetTabIndex(object a, int b) { ((Control) a).TabIndex = b; }
    }
}
