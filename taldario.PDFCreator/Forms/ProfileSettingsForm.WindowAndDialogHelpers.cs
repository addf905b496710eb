/*
 * Static helpers for the profile settings form. Most take their arguments as object, cast them to
 * a concrete type, and forward to exactly one property, method or library call, returning the
 * result boxed as object or as a plain value. A wrong argument type fails at the cast with
 * InvalidCastException, before any work is done. Callers chain the helpers themselves, for example
 * checking a profile, testing the result and showing the defective-profiles window, or showing a
 * dialog and then reading its value back. The class keeps no state of its own.
 */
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
        /// Returns the checker's result dictionary as object, so it can be passed to IsSuccess or
        /// ShowDefectiveProfilesWindow, which both cast it back to ActionResultDict.
        /// </summary>
        internal static object CheckProfile(object profile) { return ProfileChecker.ProfileCheckDict((ConversionProfile) profile); }

        /// <summary>
        /// The cast to bool relies on a conversion defined on ActionResultDict, so the argument
        /// must be the object returned by CheckProfile.
        /// </summary>
        internal static bool IsSuccess(object result) { return (bool) (ActionResultDict) result; }

        internal static bool ShowDefectiveProfilesWindow(object result) { return DefectiveProfilesWindow.ShowDialogTopMost((ActionResultDict) result); }

        internal static object GetApplicationSettings(object settings) { return ((PdfCreatorSettings) settings).ApplicationSettings; }

        internal static object GetProfileGuid(object profile) { return ((ConversionProfile) profile).Guid; }

        /// <summary>
        /// The guid argument must already be a string or null; passing the boxed Guid from NewGuid
        /// directly fails the cast, so convert it with ToString first.
        /// </summary>
        internal static void SetLastUsedProfileGuid(object applicationSettings, object guid) { ((ApplicationSettings) applicationSettings).LastUsedProfileGuid = (string) guid; }

        internal static void SetProfileGuid(object profile, object guid) { ((ConversionProfile) profile).Guid = (string) guid; }

        internal static object GetTranslation(object section, object item, object defaultValue) { return TranslationUtil.GetTranslation((string) section, (string) item, (string) defaultValue); }

        internal static void SetProfileName(object profile, object name) { ((ConversionProfile) profile).Name = (string) name; }

        /// <summary>
        /// The flag setters from here to SetDefault all cast to the fully qualified settings
        /// Properties type and set one boolean each.
        /// </summary>
        internal static void SetTemporary(object properties, bool value) { ((taldario.PDFCreator.Conversion.Settings.Properties) properties).Temporary = value; }

        internal static void SetRenamable(object properties, bool value) { ((taldario.PDFCreator.Conversion.Settings.Properties) properties).Renamable = value; }

        internal static void SetDeletable(object properties, bool value) { ((taldario.PDFCreator.Conversion.Settings.Properties) properties).Deletable = value; }

        internal static void SetEditable(object properties, bool value) { ((taldario.PDFCreator.Conversion.Settings.Properties) properties).Editable = value; }

        internal static void SetDefault(object properties, bool value) { ((taldario.PDFCreator.Conversion.Settings.Properties) properties).IsDefault = value; }

        internal static void HideControl(object control) { ((Control) control).Hide(); }

        /// <summary>
        /// Counts through ICollection&lt;ConversionProfile&gt;, so a collection with any other
        /// element type fails the cast.
        /// </summary>
        internal static int GetProfileCount(object profiles) { return ((ICollection<ConversionProfile>) profiles).Count; }

        /// <summary>
        /// Uses the instance Equals, so a null first argument throws NullReferenceException;
        /// AreStringsEqual below uses == instead and accepts nulls on either side.
        /// </summary>
        internal static bool StringEquals(object first, object second) { return ((string) first).Equals((string) second); }

        internal static MessageWindowResponse ShowMessageTopMost(object message, object caption, MessageWindowButtons buttons, MessageWindowIcon icon) { return MessageWindow.ShowTopMost((string) message, (string) caption, buttons, icon); }

        /// <summary>
        /// Question and input text are set on the InputBoxWindow before it is shown; GetInputText
        /// reads the user's entry afterwards.
        /// </summary>
        internal static void SetQuestionText(object window, object text) { ((InputBoxWindow) window).QuestionText = (string) text; }

        internal static void SetInputText(object window, object text) { ((InputBoxWindow) window).InputText = (string) text; }

        /// <summary>
        /// Casts to the WPF Window base type, so it works for any WPF window, not only the input
        /// box.
        /// </summary>
        internal static void SetWindowTitle(object window, object title) { ((System.Windows.Window) window).Title = (string) title; }

        internal static object GetInputText(object window) { return ((InputBoxWindow) window).InputText; }

        /// <summary>
        /// Removes leading and trailing whitespace only, so "  My Profile " becomes "My Profile".
        /// </summary>
        internal static object TrimString(object text) { return ((string) text).Trim(); }

        /// <summary>
        /// Ordinal comparison that treats null == null as true, so AreStringsEqual(null, null)
        /// returns true.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second) { return (string) first == (string) second; }

        internal static object GetProfileByName(object settings, object name) { return ((PdfCreatorSettings) settings).GetProfileByName((string) name); }

        internal static object CopyProfile(object profile) { return ((ConversionProfile) profile).Copy(); }

        /// <summary>
        /// Returns the Guid as a struct; it needs ToString before it can go to SetProfileGuid or
        /// SetLastUsedProfileGuid.
        /// </summary>
        internal static Guid NewGuid() { return Guid.NewGuid(); }

        internal static int GetComboBoxItemCount(object items) { return ((ComboBox.ObjectCollection) items).Count; }

        internal static void LogWarning(object logger, object message) { ((Logger) logger).Warn((string) message); }

        internal static object GetPrinterByProfile(object settings, object profile) { return ((PdfCreatorSettings) settings).GetPrinterByProfile((ConversionProfile) profile); }

        /// <summary>
        /// The index must lie in 0..Count-1, otherwise IList.RemoveAt throws
        /// ArgumentOutOfRangeException; the same range applies to RemoveComboBoxItemAt.
        /// </summary>
        internal static void RemoveProfileAt(object profiles, int index) { ((IList<ConversionProfile>) profiles).RemoveAt(index); }

        internal static void RemoveComboBoxItemAt(object items, int index) { ((ComboBox.ObjectCollection) items).RemoveAt(index); }

        internal static object ReplaceTokens(object tokenReplacer, object text) { return ((TokenReplacer) tokenReplacer).ReplaceTokens((string) text); }

        internal static object GetStampFontName(object stamping) { return ((Stamping) stamping).FontName; }

        internal static float GetStampFontSize(object stamping) { return ((Stamping) stamping).FontSize; }

        /// <summary>
        /// Presets the FontDialog's initial font; after ShowCommonDialog returns, GetDialogFont
        /// reads the chosen font.
        /// </summary>
        internal static void SetDialogFont(object dialog, object font) { ((FontDialog) dialog).Font = (System.Drawing.Font) font; }

        /// <summary>
        /// Works for any CommonDialog, including the font, color, file and folder dialogs used
        /// here, and returns DialogResult.OK when the user confirms.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog) { return ((CommonDialog) dialog).ShowDialog(); }

        internal static object GetDialogFont(object dialog) { return ((FontDialog) dialog).Font; }

        /// <summary>
        /// Font.Name is the family name only; SetStampFontName and SetStampPostScriptFontName store
        /// that name in two separate properties.
        /// </summary>
        internal static object GetFontName(object font) { return ((System.Drawing.Font) font).Name; }

        internal static void SetStampFontName(object stamping, object fontName) { ((Stamping) stamping).FontName = (string) fontName; }

        internal static void SetStampPostScriptFontName(object stamping, object fontName) { ((Stamping) stamping).PostScriptFontName = (string) fontName; }

        /// <summary>
        /// The size is a float in the font's own unit, and SetStampFontSize stores it unchanged.
        /// </summary>
        internal static float GetFontSize(object font) { return ((System.Drawing.Font) font).Size; }

        internal static void SetStampFontSize(object stamping, float size) { ((Stamping) stamping).FontSize = size; }

        /// <summary>
        /// Formats with exactly two arguments, so "{0} ({1})" with "a" and "b" gives "a (b)". A
        /// placeholder such as {2} throws FormatException.
        /// </summary>
        internal static object FormatString(object format, object arg0, object arg1) { return string.Format((string) format, arg0, arg1); }

        /// <summary>
        /// Color is a struct, so the dialog and the stamp each hold their own value; changing one
        /// after assignment does not affect the other.
        /// </summary>
        internal static void SetDialogColor(object dialog, Color color) { ((ColorDialog) dialog).Color = color; }

        internal static Color GetDialogColor(object dialog) { return ((ColorDialog) dialog).Color; }

        internal static void SetStampColor(object stamping, Color color) { ((Stamping) stamping).Color = color; }

        /// <summary>
        /// string.Concat treats null parts as empty, so ("a", null, "b", "c") gives "abc".
        /// </summary>
        internal static object ConcatStrings(object str0, object str1, object str2, object str3) { return string.Concat((string) str0, (string) str1, (string) str2, (string) str3); }

        /// <summary>
        /// The filter string must be in "Description|pattern" pairs separated by "|"; a malformed
        /// value makes FileDialog throw ArgumentException.
        /// </summary>
        internal static void SetFileDialogFilter(object dialog, object filter) { ((FileDialog) dialog).Filter = (string) filter; }

        internal static void SetFileDialogTitle(object dialog, object title) { ((FileDialog) dialog).Title = (string) title; }

        internal static void SetFileDialogFileName(object dialog, object fileName) { ((FileDialog) dialog).FileName = (string) fileName; }

        /// <summary>
        /// For "C:\out\file.pdf" this gives "C:\out"; for a root path such as "C:\"
        /// Path.GetDirectoryName returns null.
        /// </summary>
        internal static object GetDirectoryName(object path) { return Path.GetDirectoryName((string) path); }

        internal static void SetFileDialogInitialDirectory(object dialog, object directory) { ((FileDialog) dialog).InitialDirectory = (string) directory; }

        internal static object GetFileDialogFileName(object dialog) { return ((FileDialog) dialog).FileName; }

        internal static object MakeValidFileName(object fileName) { return FileUtil.MakeValidFileName((string) fileName); }

        internal static void SetFolderDialogDescription(object dialog, object description) { ((FolderBrowserDialog) dialog).Description = (string) description; }

        internal static void SetShowNewFolderButton(object dialog, bool value) { ((FolderBrowserDialog) dialog).ShowNewFolderButton = value; }

        internal static object GetSelectedPath(object dialog) { return ((FolderBrowserDialog) dialog).SelectedPath; }

        internal static object MakeValidFolderName(object folderName) { return FileUtil.MakeValidFolderName((string) folderName); }

        /// <summary>
        /// Compression factor is read and written as a double through CompressColorAndGray; the
        /// getter and SetJpegCompressionFactor touch the same property.
        /// </summary>
        internal static double GetJpegCompressionFactor(object compression) { return ((CompressColorAndGray) compression).JpegCompressionFactor; }

        internal static bool IsControlEnabled(object control) { return ((Control) control).Enabled; }

        internal static void SetJpegCompressionFactor(object compression, double factor) { ((CompressColorAndGray) compression).JpegCompressionFactor = factor; }

        /// <summary>
        /// Caps value at max without any lower bound: Min(120, 100) returns 100, and Min(-5, 100)
        /// returns -5.
        /// </summary>
        internal static int Min(int value, int max) { return Math.Min(value, max); }

        /// <summary>
        /// Each SuspendLayout needs a matching ResumeControlLayout; ResumeLayout then applies the
        /// layout work that was held back.
        /// </summary>
        internal static void SuspendControlLayout(object control) { ((Control) control).SuspendLayout(); }

        /// <summary>
        /// The shared translator instance is fetched first and then handed to TranslateObject
        /// together with the object whose texts it should translate.
        /// </summary>
        internal static object GetTranslator() { return TranslationUtil.TranslatorInstance; }

        internal static void TranslateObject(object translator, object target) { ((Translator) translator).Translate(target); }

        /// <summary>
        /// Selects length characters starting at start in any TextBoxBase, for example Select(0,
        /// text.Length) to highlight everything.
        /// </summary>
        internal static void SelectText(object textBox, int start, int length) { ((TextBoxBase) textBox).Select(start, length); }

        internal static void ResumeControlLayout(object control) { ((Control) control).ResumeLayout(); }

        internal static void SelectTabPage(object tabControl, object tabPage) { ((PiTabControl) tabControl).SelectTabPage((PiTabPage) tabPage); }



        /// <summary>
        /// Shows the password window as a topmost modal dialog and returns its response;
        /// GetEncryptionPasswordResponse reads the same Response property afterwards.
        /// </summary>
        internal static EncryptionPasswordResponse ShowEncryptionPasswordsDialog(object window) { return ((EncryptionPasswordsWindow) window).ShowDialogTopMost(); }

        internal static EncryptionPasswordResponse GetEncryptionPasswordResponse(object window) { return ((EncryptionPasswordsWindow) window).Response; }

        internal static object GetUserPassword(object window) { return ((EncryptionPasswordsWindow) window).UserPassword; }

        internal static object GetOwnerPassword(object window) { return ((EncryptionPasswordsWindow) window).OwnerPassword; }

        /// <summary>
        /// File.Exists returns false rather than throwing for null, empty or invalid paths and for
        /// files the caller cannot access.
        /// </summary>
        internal static bool FileExists(object path) { return File.Exists((string)path); }


        /// <summary>
        /// The message is set before the signature password window is shown; the result is then
        /// read through its view model with GetSignaturePasswordResult.
        /// </summary>
        internal static void SetSignaturePasswordMessage(object window, object message) { ((SignaturePasswordWindow) window).Message = (string) message; }

        internal static object GetSignaturePasswordViewModel(object window) { return ((SignaturePasswordWindow) window).SignaturePasswordViewModel; }

        internal static SignaturePasswordResult GetSignaturePasswordResult(object viewModel) { return ((SignaturePasswordViewModel) viewModel).Result; }


        /// <summary>
        /// Whitespace-only text such as " " is neither null nor empty, so it returns false.
        /// </summary>
        internal static bool IsNullOrEmpty(object text) { return string.IsNullOrEmpty((string) text); }

        internal static bool IsPdfArchitectInstalled() { return PdfArchitectCheck.Installed(); }

        /// <summary>
        /// KeyCode excludes modifier flags, so Ctrl+F1 reports F1.
        /// </summary>
        internal static Keys GetKeyCode(object e) { return ((KeyEventArgs) e).KeyCode; }

        /// <summary>
        /// Reads the selection of the custom PiTabControl; GetSelectedTab below reads a standard
        /// WinForms TabControl.
        /// </summary>
        internal static object GetSelectedPiTab(object tabControl) { return ((PiTabControl) tabControl).SelectedTab; }

        internal static void ShowHelpTopic(object parent, HelpTopic topic) { HelpFileUtil.ShowHelp((Control) parent, topic); }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }

        /// <summary>
        /// Compares Type references, so a type obtained through GetTypeFromHandle equals the same
        /// type from typeof.
        /// </summary>
        internal static bool AreTypesEqual(Type first, Type second) { return first == second; }

        internal static object GetSelectedTab(object tabControl) { return ((System.Windows.Forms.TabControl) tabControl).SelectedTab; }

        /// <summary>
        /// Setting Cancel to true in a closing handler stops the form from closing.
        /// </summary>
        internal static void SetCancel(object e, bool cancel) { ((CancelEventArgs) e).Cancel = cancel; }

        internal static CloseReason GetCloseReason(object e) { return ((FormClosingEventArgs) e).CloseReason; }

        /// <summary>
        /// Calling the protected Dispose(bool) through an instance is allowed here only because
        /// this static helper is a member of ProfileSettingsForm itself.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing) { ((ProfileSettingsForm) form).Dispose(disposing); }

        internal static void SuspendLayoutForInit(object control) { ((Control) control).SuspendLayout(); }

        /// <summary>
        /// ISupportInitialize expects a matching EndInit once all initial properties have been set.
        /// </summary>
        internal static void BeginComponentInit(object component) { ((ISupportInitialize) component).BeginInit(); }

        /// <summary>
        /// Returns the TitlePanel's inner content panel, to which child controls are added instead
        /// of the title panel itself.
        /// </summary>
        internal static object GetTitlePanelContent(object titlePanel) { return ((taldario.Controls.TitlePanel.TitlePanel) titlePanel).ContentPanel; }

        /// <summary>
        /// The setters from here to the end each assign one designer-style layout property on any
        /// Control.
        /// </summary>
        internal static void SetAnchor(object control, AnchorStyles anchor) { ((Control) control).Anchor = anchor; }

        internal static void SetAutoSize(object control, bool value) { ((Control) control).AutoSize = value; }

        internal static Color GetWhiteColor() { return Color.White; }

        internal static void SetForeColor(object control, Color color) { ((Control) control).ForeColor = color; }

        internal static void SetLocation(object control, System.Drawing.Point location) { ((Control) control).Location = location; }

        internal static void SetControlName(object control, object name) { ((Control) control).Name = (string) name; }

        internal static void SetSize(object control, System.Drawing.Size size) { ((Control) control).Size = size; }

        internal static void SetTabIndex(object control, int tabIndex) { ((Control) control).TabIndex = tabIndex; }
    }
}
