using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>The profile's actions after conversion: pages added, printing, e-mail, script, FTP, upload.</summary>
    public partial class ConversionProfile
    {
        public CoverPage CoverPage { get; set; } = new CoverPage();
        public AttachmentPage AttachmentPage { get; set; } = new AttachmentPage();
        public Printing Printing { get; set; } = new Printing();
        public EmailClient EmailClient { get; set; } = new EmailClient();
        public EmailSmtp EmailSmtp { get; set; } = new EmailSmtp();
        public Scripting Scripting { get; set; } = new Scripting();
        public Ftp Ftp { get; set; } = new Ftp();
        public AttachMe AttachMe { get; set; } = new AttachMe();
    }

    /// <summary>A PDF put in front of the document.</summary>
    public partial class CoverPage : SettingsBase
    {
        public bool Enabled { get; set; }
        public string File { get; set; } = "";
        public bool AddBackground { get; set; }
    }

    /// <summary>A PDF put behind the document.</summary>
    public partial class AttachmentPage : SettingsBase
    {
        public bool Enabled { get; set; }
        public string File { get; set; } = "";
        public bool AddBackground { get; set; }
    }

    /// <summary>Printing the document after saving.</summary>
    public partial class Printing : SettingsBase
    {
        public bool Enabled { get; set; }
        public SelectPrinter SelectPrinter { get; set; } = SelectPrinter.DefaultPrinter;
        public string PrinterName { get; set; } = "";
        public DuplexPrint Duplex { get; set; } = DuplexPrint.Disabled;
    }

    /// <summary>A mail with the document, opened in the e-mail client.</summary>
    public partial class EmailClient : SettingsBase
    {
        public bool Enabled { get; set; }
        public string Recipients { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Content { get; set; } = "";
    }

    /// <summary>A mail with the document, sent through an SMTP server.</summary>
    public partial class EmailSmtp : SettingsBase
    {
        public bool Enabled { get; set; }
        public string Address { get; set; } = "";
        public string UserName { get; set; } = "";
        public string Server { get; set; } = "";
        public int Port { get; set; } = 25;
        public string Password { get; set; } = "";
        public bool Ssl { get; set; }
        public string Recipients { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Content { get; set; } = "";
        public string Signature { get; set; } = "";
        public bool SameTextAsClientMail { get; set; }
    }

    /// <summary>A script run with the document.</summary>
    public partial class Scripting : SettingsBase
    {
        public bool Enabled { get; set; }
        public string ScriptFile { get; set; } = "";
        public string ParameterString { get; set; } = "";
    }

    /// <summary>Uploading the document to an FTP server.</summary>
    public partial class Ftp : SettingsBase
    {
        public bool Enabled { get; set; }
        public string Server { get; set; } = "";
        public string Directory { get; set; } = "";
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public bool EnsureUniqueFilenames { get; set; }
    }

    /// <summary>Uploading the document to share it by a link.</summary>
    public partial class AttachMe : SettingsBase
    {
        public bool Enabled { get; set; }
    }
}
