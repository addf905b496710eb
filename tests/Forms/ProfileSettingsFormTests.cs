using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Forms;
using Xunit;

namespace Enterprise.Tests.Forms
{
    /// <summary>The profile settings dialog (P2), driven through its own controls.</summary>
    [Collection("WinForms")]
    public class ProfileSettingsFormTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Get<T>(ProfileSettingsForm form, string field)
        {
            return (T)typeof(ProfileSettingsForm).GetField(field, Private).GetValue(form);
        }

        private static object Call(ProfileSettingsForm form, string method, params object[] args)
        {
            try
            {
                return typeof(ProfileSettingsForm).GetMethod(method, Private).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static PdfCreatorSettings MakeSettings()
        {
            var settings = new PdfCreatorSettings();
            var standard = new ConversionProfile { Guid = "DefaultGuid", Name = "Standard" };
            standard.Properties.IsDefault = true;
            standard.Properties.Deletable = false;
            var office = new ConversionProfile { Guid = "office", Name = "Office", TitleTemplate = "<PrintJobName> office" };
            office.JpegSettings.Dpi = 300;
            office.PdfSettings.Security.OwnerPassword = "owner";
            settings.ConversionProfiles.Add(standard);
            settings.ConversionProfiles.Add(office);
            return settings;
        }

        private static ProfileSettingsForm Open(PdfCreatorSettings settings)
        {
            var form = new ProfileSettingsForm();
            form.ApplySettings(settings);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void EditedProfileValuesAreStoredOnOk()
        {
            var settings = MakeSettings();
            var file = Path.GetTempFileName();
            using (var form = Open(settings))
            {
                var profiles = Get<ComboBox>(form, "profileComboBox");
                Assert.Equal(new object[] { "Standard", "Office" }, profiles.Items.Cast<object>().ToArray());
                Assert.Equal(0, profiles.SelectedIndex);

                profiles.SelectedIndex = 1;
                Assert.Equal("<PrintJobName> office", Get<TextBox>(form, "textBox1").Text);
                Assert.Equal(300, Get<NumericUpDown>(form, "numericUpDown3").Value);

                Get<TextBox>(form, "textBox1").Text = "Report";
                Get<TextBox>(form, "textBox2").Text = "<Username>";
                Get<CheckBox>(form, "checkBox4").Checked = true;
                Get<TextBox>(form, "textBox6").Text = "/tmp/out";
                Get<TextBox>(form, "textBox7").Text = "<Title>-<DateTime>";
                Get<ComboBox>(form, "comboBox1").SelectedIndex = (int)OutputFormat.Png;
                Get<NumericUpDown>(form, "numericUpDown3").Value = 600;
                Get<ComboBox>(form, "comboBox10").SelectedIndex = (int)CompressionColorAndGray.JpegHigh;
                Get<ComboBox>(form, "comboBox7").SelectedIndex = (int)ColorModel.Gray;
                Get<CheckBox>(form, "checkBox19").Checked = true;
                Get<RadioButton>(form, "radioButton3").Checked = true;
                Get<CheckBox>(form, "checkBox21").Checked = true;
                Get<TextBox>(form, "textBox10").Text = file;
                Get<TextBox>(form, "textBox11").Text = "Approved";
                Get<CheckBox>(form, "checkBox1").Checked = true;
                Get<TextBox>(form, "textBox3").Text = "DRAFT";
                Get<CheckBox>(form, "checkBox3").Checked = true;
                Get<TextBox>(form, "textBox4").Text = file;
                Get<ComboBox>(form, "comboBox12").SelectedIndex = (int)BackgroundRepeat.RepeatAllPages;

                // Switching away and back keeps the edits and shows the other profile's own values.
                profiles.SelectedIndex = 0;
                Assert.Equal("<PrintJobName>", Get<TextBox>(form, "textBox1").Text);
                profiles.SelectedIndex = 1;
                Assert.Equal("Report", Get<TextBox>(form, "textBox1").Text);

                Get<Button>(form, "button1").PerformClick();

                var office = form.Settings.GetProfileByName("Office");
                Assert.Equal("Report", office.TitleTemplate);
                Assert.Equal("<Username>", office.AuthorTemplate);
                Assert.True(office.AutoSave.Enabled);
                Assert.Equal("/tmp/out", office.AutoSave.TargetDirectory);
                Assert.Equal("<Title>-<DateTime>", office.FileNameTemplate);
                Assert.Equal(OutputFormat.Png, office.OutputFormat);
                Assert.Equal(600, office.JpegSettings.Dpi);
                Assert.Equal(CompressionColorAndGray.JpegHigh, office.PdfSettings.CompressColorAndGray.Compression);
                Assert.Equal(ColorModel.Gray, office.PdfSettings.ColorModel);
                Assert.True(office.PdfSettings.Security.Enabled);
                Assert.Equal(EncryptionLevel.High128BitAes, office.PdfSettings.Security.EncryptionLevel);
                Assert.True(office.PdfSettings.Signing.Enabled);
                Assert.Equal("Approved", office.PdfSettings.Signing.SignReason);
                Assert.True(office.Stamping.Enabled);
                Assert.Equal("DRAFT", office.Stamping.StampText);
                Assert.True(office.BackgroundPage.Enabled);
                Assert.Equal(BackgroundRepeat.RepeatAllPages, office.BackgroundPage.Repetition);
                Assert.Equal("office", form.Settings.ApplicationSettings.LastUsedProfileGuid);
                // The settings handed in stay as they were.
                Assert.Equal("<PrintJobName> office", settings.GetProfileByName("Office").TitleTemplate);
            }
            File.Delete(file);
        }
    }
}
