using System;
using System.Reflection;
using System.Windows.Forms;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using Xunit;

namespace Enterprise.Tests.Forms
{
    /// <summary>Each action panel shows a profile's settings and stores the edited ones back.</summary>
    [Collection("WinForms")]
    public class ActionControlsTests
    {
        internal static T Find<T>(Control panel, string name) where T : Control
        {
            // Searches nested controls too; an unknown name fails the test with an
            // IndexOutOfRangeException.
            return (T)panel.Controls.Find(name, true)[0];
        }

        internal static void Leave(Control control)
        {
            // OnLeave is protected. Invoking it raises Leave without moving focus, which a panel
            // with no form around it could not do.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Mono keeps the last default printer once the system has none left; this forgets it, so
        /// that later tests of this process see no printer.
        /// </summary>
        internal static void ForgetMonoDefaultPrinter()
        {
            // The null checks make this do nothing where the runtime has no such type or field.
            typeof(System.Drawing.Printing.PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix")
                ?.GetField("default_printer", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, "");
        }

        [Fact]
        public void CoverAndAttachment_ShowsAndStoresBothPages()
        {
            var profile = new ConversionProfile();
            profile.CoverPage.Enabled = true;
            profile.CoverPage.File = "/data/cover.pdf";
            profile.CoverPage.AddBackground = true;
            var panel = new CoverAndAttachmentSettings();

            panel.ApplySettings(profile);
            Assert.True(panel.IsEnabled);
            Assert.Equal("/data/cover.pdf", Find<TextBox>(panel, "textBox_C_FilePath").Text);
            // The attachment is not enabled in the profile, so its path box starts disabled.
            Assert.False(Find<TextBox>(panel, "textBox_A_FilePath").Enabled);

            Find<CheckBox>(panel, "checkBox_A_ActivateAttachment").Checked = true;
            // Ticking the box enables the path box at once, before anything is stored.
            Assert.True(Find<TextBox>(panel, "textBox_A_FilePath").Enabled);
            Find<TextBox>(panel, "textBox_A_FilePath").Text = "/data/attachment.pdf";
            panel.StoreSettings(profile);

            Assert.True(profile.AttachmentPage.Enabled);
            Assert.Equal("/data/attachment.pdf", profile.AttachmentPage.File);
            // AddBackground is not edited here; storing keeps what was applied.
            Assert.True(profile.CoverPage.AddBackground);

            // Switched off in the profile dialog's action list: neither page is added.
            panel.IsActionEnabled = false;
            // IsActionEnabled false overrides both pages' own Enabled flags when storing.
            panel.StoreSettings(profile);
            Assert.False(profile.CoverPage.Enabled || profile.AttachmentPage.Enabled);
        }

        [Fact]
        public void Print_ShowsDuplexAndPrinterChoiceAndStoresThem()
        {
            var profile = new ConversionProfile();
            profile.Printing.Enabled = true;
            profile.Printing.Duplex = DuplexPrint.DuplexEnabledWithTumbling;
            profile.Printing.SelectPrinter = SelectPrinter.ShowDialog;
            var panel = new PrintActionSettings();

            panel.ApplySettings(profile);
            Assert.True(panel.IsEnabled);
            // DuplexEnabledWithTumbling is shown as index 1 of the duplex list.
            Assert.Equal(1, Find<ComboBox>(panel, "_comboBoxDuplexSetting").SelectedIndex);
            // The printer list is enabled only for the third choice; ShowDialog leaves it
            // disabled.
            Assert.False(Find<ComboBox>(panel, "_comboBoxPrinters").Enabled);

            // Index 2 is stored as SelectPrinter.SelectedPrinter.
            Find<ComboBox>(panel, "_comboBoxPrinterSelection").SelectedIndex = 2;
            Assert.True(Find<ComboBox>(panel, "_comboBoxPrinters").Enabled);
            // An unchecked duplex box stores Disabled, whatever the duplex list shows.
            Find<CheckBox>(panel, "_checkBoxDuplex").Checked = false;
            panel.StoreSettings(profile);

            Assert.Equal(DuplexPrint.Disabled, profile.Printing.Duplex);
            Assert.Equal(SelectPrinter.SelectedPrinter, profile.Printing.SelectPrinter);
        }

        [Fact]
        public void EmailClient_ShowsAndStoresTheMail()
        {
            var profile = new ConversionProfile();
            profile.EmailClient.Enabled = true;
            profile.EmailClient.Recipients = "a@example.org";
            profile.EmailClient.Subject = "Report";
            var panel = new EmailClientActionSettings();

            panel.ApplySettings(profile);
            Assert.Equal("Report", Find<TextBox>(panel, "txtSubject").Text);

            Find<TextBox>(panel, "txtRecipients").Text = "b@example.org";
            Find<TextBox>(panel, "txtContent").Text = "See the attachment.";
            // The panel's IsEnabled becomes EmailClient.Enabled when storing.
            panel.IsEnabled = false;
            panel.StoreSettings(profile);

            Assert.False(profile.EmailClient.Enabled);
            Assert.Equal("b@example.org", profile.EmailClient.Recipients);
            Assert.Equal("See the attachment.", profile.EmailClient.Content);
        }

        [Fact]
        public void Smtp_ShowsAndStoresTheServerSettingsAndKeepsThePassword()
        {
            var profile = new ConversionProfile();
            profile.EmailSmtp.Enabled = true;
            profile.EmailSmtp.Server = "mail.example.org";
            profile.EmailSmtp.Port = 587;
            profile.EmailSmtp.Password = "secret";
            profile.EmailSmtp.Subject = "Old subject";
            var panel = new SmtpEmailActionSettings();

            panel.ApplySettings(profile);
            Assert.Equal("587", Find<TextBox>(panel, "txtPort").Text);
            Assert.Equal("mail.example.org", Find<TextBox>(panel, "txtSMTPServer").Text);

            Find<TextBox>(panel, "txtRecipients").Text = "a@example.org; b@example.org";
            Find<TextBox>(panel, "txtPort").Text = "465";
            Find<CheckBox>(panel, "chSSL").Checked = true;
            // Store writes back the subject taken at ApplySettings, so this later change to the
            // profile is lost.
            profile.EmailSmtp.Subject = "Changed elsewhere";
            panel.StoreSettings(profile);

            Assert.Equal(465, profile.EmailSmtp.Port);
            Assert.True(profile.EmailSmtp.Ssl);
            Assert.Equal("a@example.org; b@example.org", profile.EmailSmtp.Recipients);
            // The password is not shown on the panel, and storing leaves it as it was.
            Assert.Equal("secret", profile.EmailSmtp.Password);
            Assert.Equal("Old subject", profile.EmailSmtp.Subject);
        }

        [Fact]
        public void Script_ShowsAndStoresScriptAndParameters()
        {
            var profile = new ConversionProfile();
            profile.Scripting.Enabled = true;
            profile.Scripting.ScriptFile = "/opt/scripts/archive.sh";
            profile.Scripting.ParameterString = "-v";
            var panel = new ScriptActionSettings();

            panel.ApplySettings(profile);
            // The preview shows only the script's file name, followed by the parameters.
            Assert.Equal("archive.sh -v", Find<TextBox>(panel, "tbCommandLine").Text);

            Find<TextBox>(panel, "tbParameterString").Text = "-q";
            panel.StoreSettings(profile);

            Assert.Equal("/opt/scripts/archive.sh", profile.Scripting.ScriptFile);
            Assert.Equal("-q", profile.Scripting.ParameterString);
        }

        [Fact]
        public void Ftp_ShowsAndStoresTheUploadAndKeepsThePassword()
        {
            var profile = new ConversionProfile();
            profile.Ftp.Enabled = true;
            profile.Ftp.Server = "ftp.example.org";
            profile.Ftp.UserName = "upload";
            profile.Ftp.Password = "secret";
            var panel = new FtpActionSettings();

            panel.ApplySettings(profile);
            Assert.Equal("ftp.example.org", Find<TextBox>(panel, "ServerBox").Text);
            Assert.True(Find<Button>(panel, "ManageButton").Enabled);

            Find<TextBox>(panel, "Directory").Text = "in\\<Username>";
            // The stored text is kept as typed. Only the preview turns backslashes into slashes
            // and replaces <Username> with the current user.
            Assert.Equal("in/" + Environment.UserName, Find<TextBox>(panel, "directoryPreview").Text);
            Find<CheckBox>(panel, "EnsureUniqueCheckBox").Checked = true;
            // A user name of only whitespace disables ManageButton.
            Find<TextBox>(panel, "Username").Text = " ";
            Assert.False(Find<Button>(panel, "ManageButton").Enabled);
            panel.StoreSettings(profile);

            Assert.Equal("in\\<Username>", profile.Ftp.Directory);
            Assert.True(profile.Ftp.EnsureUniqueFilenames);
            // The password is not on the panel and survives StoreSettings.
            Assert.Equal("secret", profile.Ftp.Password);
        }
    }
}
