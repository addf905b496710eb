/*
 * Static accessors that read and write conversion-profile settings and a few WinForms control
 * properties through object-typed parameters. Almost every method casts its object argument to one
 * concrete type and then reads or assigns a single property, so passing the wrong type throws
 * InvalidCastException and passing null throws NullReferenceException on member access. Nested
 * settings are reached in steps: GetSigning returns a profile's Signing object, which is then
 * handed back to the Signing getters and setters. The control helpers cover three jobs: placing an
 * ActionControl into a container with docking and z-order, adding list view items, and inserting
 * text at a text box's caret.
 */
using System.Windows.Forms;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm : Form
    {
        /// <summary>
        /// Returns the same Security flag that SetAllowFillIn writes, so reading back after a set
        /// gives the value just stored.
        /// </summary>
        internal static bool GetAllowFillIn(object security)
        {
            return ((Security)security).AllowToFillForms;
        }

        internal static bool GetAllowScreenReaders(object security)
        {
            return ((Security)security).AllowScreenReader;
        }

        internal static bool GetAllowAssembly(object security)
        {
            return ((Security)security).AllowToEditAssembly;
        }

        /// <summary>
        /// Returns the nested Signing object itself typed as object, so the result can be passed
        /// straight to the Signing accessors below; any change made through them shows up in this
        /// PdfSettings.
        /// </summary>
        internal static object GetSigning(object pdfSettings)
        {
            return ((PdfSettings)pdfSettings).Signing;
        }

        /// <summary>
        /// The password string comes back boxed as object; callers cast it to string themselves if
        /// they need one.
        /// </summary>
        internal static object GetSignaturePassword(object signing)
        {
            return ((Signing)signing).SignaturePassword;
        }

        internal static bool GetSigningEnabled(object signing)
        {
            return ((Signing)signing).Enabled;
        }

        internal static object GetCertificateFile(object signing)
        {
            return ((Signing)signing).CertificateFile;
        }

        internal static object GetSignReason(object signing)
        {
            return ((Signing)signing).SignReason;
        }

        internal static object GetSignContact(object signing)
        {
            return ((Signing)signing).SignContact;
        }

        internal static object GetSignLocation(object signing)
        {
            return ((Signing)signing).SignLocation;
        }

        internal static object GetTimeServerUrl(object signing)
        {
            return ((Signing)signing).TimeServerUrl;
        }

        internal static bool GetDisplaySignatureInPdf(object signing)
        {
            return ((Signing)signing).DisplaySignatureInDocument;
        }

        /// <summary>
        /// Returns the SignaturePosition enum value as stored, with no mapping to or from a UI
        /// index.
        /// </summary>
        internal static SignaturePosition GetDisplaySignatureOnPage(object signing)
        {
            return ((Signing)signing).Position;
        }

        /// <summary>
        /// Returns the stored page number unchanged; this accessor neither reads nor changes
        /// Position.
        /// </summary>
        internal static int GetDisplaySignatureOnCustomPage(object signing)
        {
            return ((Signing)signing).SignatureOnPage;
        }

        /// <summary>
        /// The four corner getters are independent reads, so nothing here checks that LeftX is
        /// smaller than RightX or LeftY smaller than RightY.
        /// </summary>
        internal static int GetSignatureLeftX(object signing)
        {
            return ((Signing)signing).LeftX;
        }

        internal static int GetSignatureLeftY(object signing)
        {
            return ((Signing)signing).LeftY;
        }

        internal static int GetSignatureRightX(object signing)
        {
            return ((Signing)signing).RightX;
        }

        internal static int GetSignatureRightY(object signing)
        {
            return ((Signing)signing).RightY;
        }

        /// <summary>
        /// A null author passes through the string cast and is stored as null; a non-string object
        /// throws InvalidCastException before anything is assigned.
        /// </summary>
        internal static void SetStandardAuthor(object profile, object author)
        {
            ((ConversionProfile)profile).AuthorTemplate = (string)author;
        }

        internal static void SetShowProgress(object profile, bool value)
        {
            ((ConversionProfile)profile).ShowProgress = value;
        }

        internal static void SetOpenViewer(object profile, bool value)
        {
            ((ConversionProfile)profile).OpenViewer = value;
        }

        internal static void SetOpenWithPdfArchitect(object profile, bool value)
        {
            ((ConversionProfile)profile).OpenWithPdfArchitect = value;
        }

        /// <summary>
        /// Only the Enabled flag changes; the stamp text and font settings keep their values
        /// whether stamping is switched on or off.
        /// </summary>
        internal static void SetStampingEnabled(object stamping, bool value)
        {
            ((Stamping)stamping).Enabled = value;
        }

        internal static void SetStampText(object stamping, object text)
        {
            ((Stamping)stamping).StampText = (string)text;
        }

        internal static void SetStampFontAsOutline(object stamping, bool value)
        {
            ((Stamping)stamping).FontAsOutline = value;
        }

        /// <summary>
        /// NumericUpDown.Value is a decimal, so integer settings are usually produced by passing
        /// this result through DecimalToInt.
        /// </summary>
        internal static decimal GetNumericValue(object numericUpDown)
        {
            return ((NumericUpDown)numericUpDown).Value;
        }

        /// <summary>
        /// The explicit decimal-to-int conversion truncates toward zero, so 72.9 becomes 72 and
        /// -1.5 becomes -1. A value outside the int range throws OverflowException instead of
        /// wrapping.
        /// </summary>
        internal static int DecimalToInt(decimal value)
        {
            return (int)value;
        }

        /// <summary>
        /// Takes an int, so a width read from a NumericUpDown must first pass through DecimalToInt.
        /// </summary>
        internal static void SetStampFontOutlineWidth(object stamping, int width)
        {
            ((Stamping)stamping).FontOutlineWidth = width;
        }

        internal static void SetBackgroundPageEnabled(object backgroundPage, bool value)
        {
            ((BackgroundPage)backgroundPage).Enabled = value;
        }

        internal static void SetBackgroundPageFile(object backgroundPage, object file)
        {
            ((BackgroundPage)backgroundPage).File = (string)file;
        }

        /// <summary>
        /// Assigns the enum as given; whether the repeat mode matters while the background page is
        /// disabled is not decided here.
        /// </summary>
        internal static void SetBackgroundRepeat(object backgroundPage, BackgroundRepeat repeat)
        {
            ((BackgroundPage)backgroundPage).Repetition = repeat;
        }

        internal static void SetFileNameTemplate(object profile, object template)
        {
            ((ConversionProfile)profile).FileNameTemplate = (string)template;
        }

        internal static void SetOutputFormat(object profile, OutputFormat format)
        {
            ((ConversionProfile)profile).OutputFormat = format;
        }

        internal static void SetSkipPrintDialog(object profile, bool value)
        {
            ((ConversionProfile)profile).SkipPrintDialog = value;
        }

        internal static void SetAutoSaveEnabled(object autoSave, bool value)
        {
            ((AutoSave)autoSave).Enabled = value;
        }

        /// <summary>
        /// Unlike SetAutoSaveEnabled and SetAutoSaveTargetDirectory, this takes the
        /// ConversionProfile and goes through its AutoSave property. Passing an AutoSave object
        /// here therefore throws InvalidCastException.
        /// </summary>
        internal static void SetEnsureUniqueFilenames(object profile, bool value)
        {
            ((ConversionProfile)profile).AutoSave.EnsureUniqueFilenames = value;
        }

        internal static void SetAutoSaveTargetDirectory(object autoSave, object directory)
        {
            ((AutoSave)autoSave).TargetDirectory = (string)directory;
        }

        /// <summary>
        /// Hands the whole profile to the ActionControl, which writes its own settings into it. The
        /// profile is passed as is and is not copied first.
        /// </summary>
        internal static void StoreActionSettings(object actionControl, object profile)
        {
            ((ActionControl)actionControl).StoreSettings((ConversionProfile)profile);
        }

        /// <summary>
        /// The image-format setters store whatever color and dpi they receive; they do no range
        /// checks of their own.
        /// </summary>
        internal static void SetPngColor(object pngSettings, PngColor color)
        {
            ((PngSettings)pngSettings).Color = color;
        }

        internal static void SetPngDpi(object pngSettings, int dpi)
        {
            ((PngSettings)pngSettings).Dpi = dpi;
        }

        internal static void SetTiffColor(object tiffSettings, TiffColor color)
        {
            ((TiffSettings)tiffSettings).Color = color;
        }

        internal static void SetTiffDpi(object tiffSettings, int dpi)
        {
            ((TiffSettings)tiffSettings).Dpi = dpi;
        }

        internal static void SetJpegColor(object jpegSettings, JpegColor color)
        {
            ((JpegSettings)jpegSettings).Color = color;
        }

        internal static void SetJpegDpi(object jpegSettings, int dpi)
        {
            ((JpegSettings)jpegSettings).Dpi = dpi;
        }

        internal static void SetJpegQuality(object jpegSettings, int quality)
        {
            ((JpegSettings)jpegSettings).Quality = quality;
        }

        /// <summary>
        /// The PdfSettings setters write single fields and leave related fields untouched; for
        /// example, SetColorModel does not change CmykToRgb.
        /// </summary>
        internal static void SetAutoRotate(object pdfSettings, AutoRotate autoRotate)
        {
            ((PdfSettings)pdfSettings).AutoRotate = autoRotate;
        }

        internal static void SetColorModel(object pdfSettings, ColorModel colorModel)
        {
            ((PdfSettings)pdfSettings).ColorModel = colorModel;
        }

        internal static void SetCmykToRgb(object pdfSettings, bool value)
        {
            ((PdfSettings)pdfSettings).CmykToRgb = value;
        }

        internal static void SetPageView(object pdfSettings, PageView pageView)
        {
            ((PdfSettings)pdfSettings).PageView = pageView;
        }

        internal static void SetDocumentView(object pdfSettings, DocumentView documentView)
        {
            ((PdfSettings)pdfSettings).DocumentView = documentView;
        }

        internal static void SetViewerStartsOnPage(object pdfSettings, int page)
        {
            ((PdfSettings)pdfSettings).ViewerStartsOnPage = page;
        }

        /// <summary>
        /// The color/gray and monochrome groups below have matching setters but cast to different
        /// types, CompressColorAndGray and CompressMonochrome. Passing one group's object to the
        /// other group's setter throws InvalidCastException.
        /// </summary>
        internal static void SetColorAndGrayCompressionEnabled(object compression, bool value)
        {
            ((CompressColorAndGray)compression).Enabled = value;
        }

        internal static void SetCompressionColorAndGray(object compression, CompressionColorAndGray value)
        {
            ((CompressColorAndGray)compression).Compression = value;
        }

        internal static void SetColorAndGrayResampling(object compression, bool value)
        {
            ((CompressColorAndGray)compression).Resampling = value;
        }

        internal static void SetColorAndGrayDpi(object compression, int dpi)
        {
            ((CompressColorAndGray)compression).Dpi = dpi;
        }

        /// <summary>
        /// Enabled is kept separate from the compression, resampling and dpi values, so turning it
        /// off keeps those values for later use.
        /// </summary>
        internal static void SetMonochromeCompressionEnabled(object compression, bool value)
        {
            ((CompressMonochrome)compression).Enabled = value;
        }

        internal static void SetCompressionMonochrome(object compression, CompressionMonochrome value)
        {
            ((CompressMonochrome)compression).Compression = value;
        }

        internal static void SetMonochromeResampling(object compression, bool value)
        {
            ((CompressMonochrome)compression).Resampling = value;
        }

        internal static void SetMonochromeDpi(object compression, int dpi)
        {
            ((CompressMonochrome)compression).Dpi = dpi;
        }

        /// <summary>
        /// Turning security off leaves the passwords and permission flags as they are.
        /// </summary>
        internal static void SetSecurityEnabled(object security, bool value)
        {
            ((Security)security).Enabled = value;
        }

        /// <summary>
        /// Null passes the string cast and is stored as null; the password is stored in the
        /// Security object as given.
        /// </summary>
        internal static void SetOwnerPassword(object security, object password)
        {
            ((Security)security).OwnerPassword = (string)password;
        }

        internal static void SetUserPassword(object security, object password)
        {
            ((Security)security).UserPassword = (string)password;
        }

        /// <summary>
        /// Returns Checked on the exact RadioButton passed in, so choosing among a group of buttons
        /// means testing each one in turn.
        /// </summary>
        internal static bool IsRadioButtonChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        /// <summary>
        /// Stores the level as given; nothing here changes the permission flags to match it.
        /// </summary>
        internal static void SetEncryptionLevel(object security, EncryptionLevel level)
        {
            ((Security)security).EncryptionLevel = level;
        }

        internal static void SetRequireUserPassword(object security, bool value)
        {
            ((Security)security).RequireUserPassword = value;
        }

        internal static void SetAllowPrinting(object security, bool value)
        {
            ((Security)security).AllowPrinting = value;
        }

        internal static void SetAllowModifyContents(object security, bool value)
        {
            ((Security)security).AllowToEditTheDocument = value;
        }

        internal static void SetAllowCopy(object security, bool value)
        {
            ((Security)security).AllowToCopyContent = value;
        }

        internal static void SetAllowModifyAnnotations(object security, bool value)
        {
            ((Security)security).AllowToEditComments = value;
        }

        /// <summary>
        /// Sets only the low-quality flag and leaves AllowPrinting as it is; the two setters are
        /// called separately.
        /// </summary>
        internal static void SetRestrictToDegradedPrinting(object security, bool value)
        {
            ((Security)security).RestrictPrintingToLowQuality = value;
        }

        internal static void SetAllowFillIn(object security, bool value)
        {
            ((Security)security).AllowToFillForms = value;
        }

        internal static void SetAllowScreenReaders(object security, bool value)
        {
            ((Security)security).AllowScreenReader = value;
        }

        internal static void SetAllowAssembly(object security, bool value)
        {
            ((Security)security).AllowToEditAssembly = value;
        }

        /// <summary>
        /// Paired with GetSignaturePassword above; null is stored as null after the string cast.
        /// </summary>
        internal static void SetSignaturePassword(object signing, object password)
        {
            ((Signing)signing).SignaturePassword = (string)password;
        }

        internal static void SetSigningEnabled(object signing, bool value)
        {
            ((Signing)signing).Enabled = value;
        }

        internal static void SetCertificateFile(object signing, object file)
        {
            ((Signing)signing).CertificateFile = (string)file;
        }

        internal static void SetSignReason(object signing, object reason)
        {
            ((Signing)signing).SignReason = (string)reason;
        }

        internal static void SetSignContact(object signing, object contact)
        {
            ((Signing)signing).SignContact = (string)contact;
        }

        internal static void SetSignLocation(object signing, object location)
        {
            ((Signing)signing).SignLocation = (string)location;
        }

        internal static void SetTimeServerUrl(object signing, object url)
        {
            ((Signing)signing).TimeServerUrl = (string)url;
        }

        internal static void SetDisplaySignatureInPdf(object signing, bool value)
        {
            ((Signing)signing).DisplaySignatureInDocument = value;
        }

        /// <summary>
        /// Sets Position only; SignatureOnPage keeps its value and is set by its own accessor.
        /// </summary>
        internal static void SetDisplaySignatureOnPage(object signing, SignaturePosition position)
        {
            ((Signing)signing).Position = position;
        }

        internal static void SetDisplaySignatureOnCustomPage(object signing, int page)
        {
            ((Signing)signing).SignatureOnPage = page;
        }

        /// <summary>
        /// Each corner setter writes one coordinate, so a rectangle update takes four calls, and
        /// partial updates leave the other corners as they were.
        /// </summary>
        internal static void SetSignatureLeftX(object signing, int value)
        {
            ((Signing)signing).LeftX = value;
        }

        internal static void SetSignatureLeftY(object signing, int value)
        {
            ((Signing)signing).LeftY = value;
        }

        internal static void SetSignatureRightX(object signing, int value)
        {
            ((Signing)signing).RightX = value;
        }

        internal static void SetSignatureRightY(object signing, int value)
        {
            ((Signing)signing).RightY = value;
        }

        /// <summary>
        /// Returns the Control.ControlCollection boxed as object, the form AddControl expects as
        /// its first argument.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// ControlCollection.Add makes the container the control's parent; a control that already
        /// has a parent is moved out of its old container.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Docking takes effect at the container's next layout pass.
        /// </summary>
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static object GetActionDisplayName(object actionControl)
        {
            return ((ActionControl)actionControl).DisplayName;
        }

        /// <summary>
        /// Adds a new ListViewItem with the given text and returns it as object, so the caller can
        /// keep a handle to the item.
        /// </summary>
        internal static object AddListViewItem(object items, object text)
        {
            return ((ListView.ListViewItemCollection)items).Add((string)text);
        }

        /// <summary>
        /// In WinForms docking, z-order decides the order in which docked controls claim space, so
        /// bringing a control to front changes both its overlap and its layout.
        /// </summary>
        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        internal static object GetActionDescription(object actionControl)
        {
            return ((ActionControl)actionControl).Description;
        }

        /// <summary>
        /// SelectionStart is the caret position when nothing is selected, a value from 0 to the
        /// text length, so it suits InsertText as the insert index.
        /// </summary>
        internal static int GetSelectionStart(object textBox)
        {
            return ((TextBoxBase)textBox).SelectionStart;
        }

        /// <summary>
        /// Strings are immutable, so the result is a new string and the caller must assign it back.
        /// For example, "ab" with index 1 and "X" gives "aXb". An index below 0 or past the text
        /// length throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object InsertText(object text, int index, object value)
        {
            return ((string)text).Insert(index, (string)value);
        }

        /// <summary>
        /// ItemChecked is raised after the check state has changed, so the returned item already
        /// shows the new state.
        /// </summary>
        internal static object GetCheckedItem(object e)
        {
            return ((ItemCheckedEventArgs)e).Item;
        }

        /// <summary>
        /// Index is the item's position in its ListView, or -1 if it belongs to none.
        /// </summary>
        internal static int GetItemIndex(object item)
        {
            return ((ListViewItem)item).Index;
        }

        internal static bool IsItemChecked(object item)
        {
            return ((ListViewItem)item).Checked;
        }

        /// <summary>
        /// Sets only IsEnabled on the ActionControl; its other settings reach the profile only
        /// through StoreActionSettings.
        /// </summary>
        internal static void SetActionEnabled(object actionControl, bool value)
        {
            ((ActionControl)actionControl).IsEnabled = value;
        }
    }
}
