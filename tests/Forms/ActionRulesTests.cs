using System.Windows.Forms;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Core.Actions;
using taldario.PDFCreator.Helper;
using Xunit;
using static Enterprise.Tests.Forms.ActionControlsTests;

namespace Enterprise.Tests.Forms
{
    /// <summary>The rules the action panels and the SMTP check rest on.</summary>
    [Collection("WinForms")]
    public class ActionRulesTests
    {
        /// <summary>
        /// These defaults pass Check, so each test changes one field and sees only that field's
        /// error.
        /// </summary>
        private static ConversionProfile SmtpProfile(string recipients, int port = 25, string sender = "me@example.org")
        {
            var profile = new ConversionProfile();
            profile.EmailSmtp.Server = "mail.example.org";
            profile.EmailSmtp.Port = port;
            profile.EmailSmtp.Address = sender;
            profile.EmailSmtp.Recipients = recipients;
            return profile;
        }

        /// <summary>
        /// 1 is the lowest valid port and 0 the highest invalid one.
        /// </summary>
        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void SmtpPort_MustLieFrom1To65535(int port, bool valid)
        {
            var result = new SmtpMailAction().Check(SmtpProfile("a@example.org", port));
            Assert.Equal(valid, result.Success);
            // An invalid port gives exactly one error and nothing else.
            if (!valid)
                Assert.Equal(new[] { ErrorCode.Smtp_InvalidPort }, result.ToArray());
        }

        [Fact]
        public void SmtpPortBox_FallsBackTo25ForNegativeOrNonNumericText()
        {
            var panel = new SmtpEmailActionSettings();
            var port = Find<TextBox>(panel, "txtPort");
            // Negative or non-numeric text becomes 25 when the box is left.
            foreach (var text in new[] { "-4", "twenty" })
            {
                port.Text = text;
                Leave(port);
                Assert.Equal("25", port.Text);
            }
            // 0 is a number and stays in the box; only Check rejects it.
            port.Text = "0";
            Leave(port);
            Assert.Equal("0", port.Text);

            // Saved while the text is still in the box, the rule holds as well.
            port.Text = "twenty";
            // The same fallback applies when storing without leaving the box.
            var profile = new ConversionProfile();
            panel.StoreSettings(profile);
            Assert.Equal(25, profile.EmailSmtp.Port);
        }

        [Theory]
        [InlineData("a@example.org; b@example.org, c@example.org", null)]
        [InlineData(" ; ", ErrorCode.Smtp_NoRecipients)]
        [InlineData("a@example.org; not an address", ErrorCode.Smtp_InvalidRecipient)]
        public void SmtpRecipients_AreAListOfValidAddresses(string recipients, ErrorCode? error)
        {
            var result = new SmtpMailAction().Check(SmtpProfile(recipients));
            Assert.Equal(error == null ? new ErrorCode[0] : new[] { error.Value }, result.ToArray());
        }

        [Fact]
        public void SmtpSender_MustBeGivenAndValid_AndFillsAnEmptyUserName()
        {
            // A sender of only whitespace counts as missing, not as invalid.
            Assert.Equal(new[] { ErrorCode.Smtp_NoSenderAddress }, new SmtpMailAction().Check(SmtpProfile("a@example.org", sender: " ")).ToArray());
            var result = new SmtpMailAction().Check(SmtpProfile("a@example.org", sender: "me.example.org"));
            Assert.Equal(new[] { ErrorCode.Smtp_InvalidSenderAddress }, result.ToArray());
            // With true, the text begins with the numeric error code and " - ".
            Assert.StartsWith("2104 - ", ErrorCodeInterpreter.GetFirstErrorText(result, true));

            var panel = new SmtpEmailActionSettings();
            Find<TextBox>(panel, "txtFrom").Text = "me@example.org";
            Leave(Find<TextBox>(panel, "txtFrom"));
            // Leaving the sender box copies the address into an empty user name.
            Assert.Equal("me@example.org", Find<TextBox>(panel, "txtUserName").Text);
            Find<TextBox>(panel, "txtUserName").Text = "login";
            Find<TextBox>(panel, "txtFrom").Text = "other@example.org";
            Leave(Find<TextBox>(panel, "txtFrom"));
            // A user name that is already filled in is not overwritten.
            Assert.Equal("login", Find<TextBox>(panel, "txtUserName").Text);
        }

        [Fact]
        public void ScriptCommandLine_IsTheFileNameWithTheParametersAsWritten()
        {
            var panel = new ScriptActionSettings();
            var script = Find<TextBox>(panel, "tbScriptFile");
            var parameters = Find<TextBox>(panel, "tbParameterString");
            var preview = Find<TextBox>(panel, "tbCommandLine");

            script.Text = "/opt/my scripts/send.sh";
            parameters.Text = "\"<Title>.pdf\" -to 'x y'";
            // The folder is dropped from the script path. Quotes, tokens and spacing in the
            // parameters stay exactly as written.
            Assert.Equal("send.sh \"<Title>.pdf\" -to 'x y'", preview.Text);
            parameters.Text = "";
            Assert.Equal("send.sh", preview.Text);
            script.Text = "   ";
            // A script path of only whitespace gives an empty preview.
            Assert.Equal("", preview.Text);
        }

        [Fact]
        public void FtpDirectory_GetsForwardSlashesAndNoEmptyOrInvalidParts()
        {
            // Backslashes become "/", empty parts are dropped, parts are trimmed, and ":" is
            // removed. For example, "b :c" gives "b c" and " d " gives "d".
            Assert.Equal("a/b c/d", FtpAction.MakeValidPath("\\a\\\\b :c/ d /"));
            // A path made only of separators becomes empty.
            Assert.Equal("", FtpAction.MakeValidPath("/"));
        }
    }
}
