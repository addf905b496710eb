/*
 * Declares the default values of a conversion profile and of the settings objects nested inside
 * it. Every class here derives from SettingsBase (AutoSave and ConversionProfile through their
 * other partial parts), so SettingsBase writes and reads each public property by reflection under
 * its nesting path, such as PdfSettings\Security\UserPassword. Profile equality reuses that
 * storage: two profiles are equal when SettingsBase writes the same text for every value, and the
 * hash follows the GUID.
 */
using System.ComponentModel;
using System.Drawing;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    // Members marked [Browsable(false)] are views of a stored value: SettingsBase skips them.

    /// <summary>The profile's document, saving, output format and PDF settings.</summary>
    public partial class ConversionProfile
    {
        /// <summary>
        /// Stored below the key "Properties\"; a loaded file only overwrites the values it holds,
        /// so the initializers here are the defaults.
        /// </summary>
        public Properties Properties { get; set; } = new Properties();
        /// <summary>
        /// Written as &lt;Name&gt; tokens; TokenReplacer leaves any token it has no value for
        /// unchanged, brackets included.
        /// </summary>
        public string TitleTemplate { get; set; } = "<PrintJobName>";
        public string AuthorTemplate { get; set; } = "<PrintJobAuthor>";
        public string FileNameTemplate { get; set; } = "<Title>";
        /// <summary>
        /// No initializer, so a new profile outputs Pdf, the enum's zero value; a stored name such
        /// as "png" is read back without regard to case.
        /// </summary>
        public OutputFormat OutputFormat { get; set; }
        public bool OpenViewer { get; set; } = true;
        public bool OpenWithPdfArchitect { get; set; }
        public bool ShowProgress { get; set; } = true;
        public bool SkipPrintDialog { get; set; }
        public bool ShowSaveDialog { get; set; } = true;
        public bool ShowAllNotifications { get; set; } = true;
        public bool PrintAfterSaving { get; set; }
        /// <summary>
        /// Each nested settings object is built up front and ReadValues fills it in place, so a
        /// value missing from the file keeps the default set here.
        /// </summary>
        public BackgroundPage BackgroundPage { get; set; } = new BackgroundPage();
        public Stamping Stamping { get; set; } = new Stamping();
        public JpegSettings JpegSettings { get; set; } = new JpegSettings();
        public PngSettings PngSettings { get; set; } = new PngSettings();
        public TiffSettings TiffSettings { get; set; } = new TiffSettings();
        public PdfSettings PdfSettings { get; set; } = new PdfSettings();

        /// <summary>Profiles are equal when they store the same values; edited copies are compared this way.</summary>
        public override bool Equals(object obj)
        {
            // An obj that is null or no SettingsBase becomes null and gives false; HasSameValues
            // also needs the exact same type, so a profile never equals another settings class.
            return HasSameValues(obj as SettingsBase);
        }

        public override int GetHashCode()
        {
            // Guid is a stored value, so profiles that Equals calls equal carry the same Guid and
            // hash alike; a null Guid hashes as the empty text.
            return (Guid ?? "").GetHashCode();
        }
    }

    public partial class AutoSave
    {
        public string FilenameTemplate { get; set; } = "<Title>";
        public bool EnsureUniqueFilenames { get; set; } = true;
        /// <summary>
        /// No initializer: zero seconds; stored text that is not an integer keeps the current
        /// value.
        /// </summary>
        public int DelaySeconds { get; set; }
    }

    /// <summary>What the user may do with a profile.</summary>
    public class Properties : SettingsBase
    {
        /// <summary>
        /// All six flags are plain bools, each stored as "True" or "False".
        /// </summary>
        public bool IsDefault { get; set; }
        public bool Deletable { get; set; } = true;
        public bool Renamable { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool Hidden { get; set; }
        public bool Temporary { get; set; }
    }

    public class BackgroundPage : SettingsBase
    {
        public bool Enabled { get; set; }
        public string File { get; set; } = "";
        public BackgroundRepeat Repetition { get; set; }
    }

    public class Stamping : SettingsBase
    {
        public bool Enabled { get; set; }
        public string StampText { get; set; } = "";
        public string FontName { get; set; } = "Arial";
        public string PostScriptFontName { get; set; } = "";
        public string FontFile { get; set; } = "";
        /// <summary>
        /// A float written with the invariant culture, e.g. "48" or "10.5", so it reads back the
        /// same whatever the machine's decimal separator.
        /// </summary>
        public float FontSize { get; set; } = 48;
        public bool FontAsOutline { get; set; }
        public int FontOutlineWidth { get; set; } = 2;
        /// <summary>
        /// An HTML colour text; the default "#808080" is red, green and blue at 128 each.
        /// </summary>
        public string ColorName { get; set; } = "#808080";
        /// <summary>
        /// Works only through ColorName: FromHtml parses the text on every get, and setting
        /// Color.FromArgb(128, 128, 128) stores "#808080".
        /// </summary>
        [Browsable(false)] public Color Color { get => ColorTranslator.FromHtml(ColorName); set => ColorName = ColorTranslator.ToHtml(value); }
    }

    public class JpegSettings : SettingsBase
    {
        public JpegColor Color { get; set; }
        /// <summary>
        /// Text that does not parse as an integer, or overflows, leaves the default 150 in place.
        /// </summary>
        public int Dpi { get; set; } = 150;
        public int Quality { get; set; } = 75;
    }

    public class PngSettings : SettingsBase
    {
        public PngColor Color { get; set; }
        public int Dpi { get; set; } = 150;
    }

    public class TiffSettings : SettingsBase
    {
        public TiffColor Color { get; set; }
        public int Dpi { get; set; } = 150;
    }

    public class PdfSettings : SettingsBase
    {
        public PageOrientation PageOrientation { get; set; }
        public ColorModel ColorModel { get; set; }
        public bool CmykToRgb { get; set; }
        public AutoRotate AutoRotate { get; set; }
        public bool FastWebView { get; set; }
        public PageView PageView { get; set; }
        public DocumentView DocumentView { get; set; }
        public bool ViewerOpenBookmarks { get; set; }
        public int ViewerStartsOnPage { get; set; } = 1;
        public CompressColorAndGray CompressColorAndGray { get; set; } = new CompressColorAndGray();
        public CompressMonochrome CompressMonochrome { get; set; } = new CompressMonochrome();
        public Security Security { get; set; } = new Security();
        public Signing Signing { get; set; } = new Signing();
    }

    public class CompressColorAndGray : SettingsBase
    {
        public bool Enabled { get; set; } = true;
        public CompressionColorAndGray Compression { get; set; }
        public bool Resampling { get; set; }
        public int Dpi { get; set; } = 300;
        /// <summary>
        /// Stored as "0.66" with the invariant culture's dot, whatever the machine's culture.
        /// </summary>
        public double JpegCompressionFactor { get; set; } = 0.66;
    }

    public class CompressMonochrome : SettingsBase
    {
        public bool Enabled { get; set; } = true;
        public CompressionMonochrome Compression { get; set; }
        public bool Resampling { get; set; }
        public int Dpi { get; set; } = 1200;
    }

    public class Security : SettingsBase
    {
        public bool Enabled { get; set; }
        /// <summary>
        /// Stored by name; Medium128Bit and Encrypted128Bit share one value, so either name may be
        /// written and both read back as this level.
        /// </summary>
        public EncryptionLevel EncryptionLevel { get; set; } = EncryptionLevel.Medium128Bit;
        public string OwnerPassword { get; set; } = "";
        public string UserPassword { get; set; } = "";
        public bool RequireUserPassword { get; set; }
        public bool AllowPrinting { get; set; } = true;
        public bool RestrictPrintingToLowQuality { get; set; }
        public bool AllowToEditTheDocument { get; set; }
        public bool AllowToEditAssembly { get; set; }
        public bool AllowToFillForms { get; set; }
        public bool AllowContentExtraction { get; set; }
        public bool AllowScreenReader { get; set; } = true;
        public bool AllowToEditComments { get; set; }
        public bool AllowToCopyContent { get; set; }
    }

    /// <summary>Signing the PDF with a certificate, and where the visible signature goes.</summary>
    public class Signing : SettingsBase
    {
        public bool Enabled { get; set; }
        public string CertificateFile { get; set; } = "";
        public string SignaturePassword { get; set; } = "";
        public string SignReason { get; set; } = "";
        public string SignContact { get; set; } = "";
        public string SignLocation { get; set; } = "";
        public string TimeServerUrl { get; set; } = "";
        public string TimeServerLoginName { get; set; } = "";
        public bool DisplaySignatureInDocument { get; set; }
        public SignaturePosition Position { get; set; }
        public int SignatureOnPage { get; set; } = 1;
        public int LeftX { get; set; } = 100;
        public int LeftY { get; set; } = 100;
        public int RightX { get; set; } = 200;
        public int RightY { get; set; } = 200;
    }
}
