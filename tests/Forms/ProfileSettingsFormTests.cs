/*
 * Drives the profile settings dialog through its private controls and handlers, reached by
 * reflection, and checks what ends up in the form's Settings; a second class calls the profile
 * checker directly. Each form test builds two profiles with MakeSettings and opens the form
 * through Open, which applies them, shows the form and pumps messages. The test then sets control
 * values so the form's own event handlers run. Get reads a private field and Call invokes a
 * private method. Where the form would ask a question through a WPF window, AsksThroughWpf checks
 * for the failed assembly load instead of answering.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Forms;
using taldario.PDFCreator.Helper;
using Xunit;

namespace Enterprise.Tests.Forms
{
    /// <summary>The profile settings dialog, driven through its own controls.</summary>
    [Collection("WinForms")]
    public class ProfileSettingsFormTests
    {
        /// <summary>
        /// Get and Call both use these flags, so static or public members are never found by them.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Get<T>(ProfileSettingsForm form, string field)
        {
            // GetField returns null for an unknown name, so a misspelt field name fails here with
            // a NullReferenceException, and a wrong T fails with an InvalidCastException.
            return (T)typeof(ProfileSettingsForm).GetField(field, Private).GetValue(form);
        }

        private static object Call(ProfileSettingsForm form, string method, params object[] args)
        {
            try
            {
                // Reflection wraps whatever the invoked method throws in a
                // TargetInvocationException; unwrapping it lets the assertions see the form's own
                // exception and its message.
                return typeof(ProfileSettingsForm).GetMethod(method, Private).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>The form asked its question: the WPF window does not load under Mono.</summary>
        private static void AsksThroughWpf(Action action)
        {
            // ThrowsAny accepts any exception type, so only the message check ties the failure to
            // the WPF assembly that could not be loaded.
            var e = Assert.ThrowsAny<Exception>(action);
            Assert.Contains("PresentationFramework", e.Message);
        }

        private static PdfCreatorSettings MakeSettings()
        {
            var settings = new PdfCreatorSettings();
            // Standard is the default, undeletable profile, and its Guid "DefaultGuid" is what the
            // deletion and save-as-default tests look up.
            var standard = new ConversionProfile { Guid = "DefaultGuid", Name = "Standard" };
            standard.Properties.IsDefault = true;
            standard.Properties.Deletable = false;
            // Office carries a title template and a DPI of 300 that Standard lacks, so the tests
            // can tell which profile the controls are showing.
            var office = new ConversionProfile { Guid = "office", Name = "Office", TitleTemplate = "<PrintJobName> office" };
            office.JpegSettings.Dpi = 300;
            office.PdfSettings.Security.OwnerPassword = "owner";
            // An installed printer (or none): the print action would otherwise store the default one.
            standard.Printing.PrinterName = office.Printing.PrinterName = PrinterSettings.InstalledPrinters.Cast<string>().FirstOrDefault() ?? "";
            // Standard is added first and Office second, which is why the tests select Office with
            // index 1.
            settings.ConversionProfiles.Add(standard);
            settings.ConversionProfiles.Add(office);
            return settings;
        }

        private static ProfileSettingsForm Open(PdfCreatorSettings settings)
        {
            // Mono keeps the last default printer after earlier tests deleted every printer; the
            // print action asks for the default printer, so forget that stale one.
            if (PrinterSettings.InstalledPrinters.Count == 0)
                ActionControlsTests.ForgetMonoDefaultPrinter();
            var form = new ProfileSettingsForm();
            // ApplySettings runs before Show, so the controls are filled from these settings when
            // the form first appears.
            form.ApplySettings(settings);
            form.Show();
            // DoEvents processes the messages queued by Show, so handlers run during showing have
            // finished before any control is read.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void EditedProfileValuesAreStoredOnOk()
        {
            var settings = MakeSettings();
            // A real temporary file is used as the certificate and background path, and it is
            // deleted only after the form is disposed.
            var file = Path.GetTempFileName();
            using (var form = Open(settings))
            {
                var profiles = Get<ComboBox>(form, "profileComboBox");
                // The default profile is listed as "<Default Profile>" rather than under its name
                // "Standard".
                Assert.Equal(new object[] { "<Default Profile>", "Office" }, profiles.Items.Cast<object>().ToArray());
                Assert.Equal(0, profiles.SelectedIndex);

                profiles.SelectedIndex = 1;
                Assert.Equal("<PrintJobName> office", Get<TextBox>(form, "titleTemplateTextBox").Text);
                Assert.Equal(300, Get<NumericUpDown>(form, "jpegDpiUpDown").Value);

                Get<TextBox>(form, "titleTemplateTextBox").Text = "Report";
                Get<TextBox>(form, "authorTemplateTextBox").Text = "<Username>";
                Get<CheckBox>(form, "autoSaveCheckBox").Checked = true;
                Get<TextBox>(form, "targetDirectoryTextBox").Text = "/tmp/out";
                Get<TextBox>(form, "filenameTemplateTextBox").Text = "<Title>-<DateTime>";
                // Combo indexes are set from enum values cast to int, so the test relies on each
                // combo listing its enum members in declaration order.
                Get<ComboBox>(form, "outputFormatComboBox").SelectedIndex = (int)OutputFormat.Png;
                Get<NumericUpDown>(form, "jpegDpiUpDown").Value = 600;
                Get<ComboBox>(form, "colorAndGrayCompressionComboBox").SelectedIndex = (int)CompressionColorAndGray.JpegHigh;
                Get<ComboBox>(form, "colorModelComboBox").SelectedIndex = (int)ColorModel.Gray;
                Get<CheckBox>(form, "encryptionCheckBox").Checked = true;
                Get<RadioButton>(form, "highEncryptionRadioButton").Checked = true;
                Get<CheckBox>(form, "signPdfCheckBox").Checked = true;
                Get<TextBox>(form, "certificateFileTextBox").Text = file;
                Get<TextBox>(form, "signReasonTextBox").Text = "Approved";
                Get<CheckBox>(form, "stampingCheckBox").Checked = true;
                Get<TextBox>(form, "stampTextBox").Text = "DRAFT";
                Get<CheckBox>(form, "backgroundPageCheckBox").Checked = true;
                Get<TextBox>(form, "backgroundFileTextBox").Text = file;
                Get<ComboBox>(form, "backgroundRepeatComboBox").SelectedIndex = (int)BackgroundRepeat.RepeatAllPages;
                var actions = Get<ListView>(form, "actionsListView");
                // Seven actions are listed, and checking the one at index 4 is what the later
                // Scripting.Enabled assertion depends on.
                Assert.Equal(7, actions.Items.Count);
                actions.Items[4].Checked = true;

                // Switching away and back keeps the edits and shows the other profile's own values.
                profiles.SelectedIndex = 0;
                // Standard, whose title template MakeSettings leaves unset, shows
                // "<PrintJobName>", while Office's edited "Report" survives the round trip.
                Assert.Equal("<PrintJobName>", Get<TextBox>(form, "titleTemplateTextBox").Text);
                profiles.SelectedIndex = 1;
                Assert.Equal("Report", Get<TextBox>(form, "titleTemplateTextBox").Text);

                // PerformClick runs the OK handler synchronously, so form.Settings can be read
                // straight afterwards.
                Get<Button>(form, "okButton").PerformClick();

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
                Assert.True(office.Scripting.Enabled);
                // The profile that was selected when OK was pressed becomes the last used one, and
                // it is recorded by its Guid.
                Assert.Equal("office", form.Settings.ApplicationSettings.LastUsedProfileGuid);
                // The settings handed in stay as they were.
                Assert.Equal("<PrintJobName> office", settings.GetProfileByName("Office").TitleTemplate);
            }
            File.Delete(file);
        }

        [Fact]
        public void StampFontButtonOpensTheFontDialog()
        {
            // stampFontButton_Click shows a modal dialog and blocks until it closes. The timer
            // ticks on the same thread inside that dialog's message loop, records the title of
            // every form other than the settings form and closes it.
            var opened = new List<string>();
            using (var form = Open(MakeSettings()))
            using (var timer = new Timer { Interval = 100 })
            {
                // The font dialog runs modally; it is read and cancelled from here.
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot first, because closing a form removes it from
                    // Application.OpenForms during enumeration.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        opened.Add(dialog.Text);
                        dialog.Close();
                    }
                };
                timer.Start();
                Call(form, "stampFontButton_Click", form, EventArgs.Empty);
                // Index 0 is still selected, so the cancelled font dialog leaves the default
                // profile's stamp font at Arial.
                Assert.Equal("Arial", form.Settings.GetProfileByGuid("DefaultGuid").Stamping.FontName);
            }
            // This is checked after disposal: exactly one other form appeared, and its title was
            // "Font".
            Assert.Equal(new[] { "Font" }, opened);
        }

        [Fact]
        public void ProfileNamesMustBeNewAndNotEmpty()
        {
            using (var form = Open(MakeSettings()))
            {
                // A name that no profile uses is returned as given.
                Assert.Equal("Print", Call(form, "ValidateProfileName", "Print", null));
                // With "Office" as both arguments the result is null rather than a name.
                Assert.Null(Call(form, "ValidateProfileName", "Office", "Office"));
                // A used or empty name is refused: the form asks again through the WPF input box,
                // which does not load under Mono.
                AsksThroughWpf(() => Call(form, "ValidateProfileName", "Office", null));
                AsksThroughWpf(() => Call(form, "ValidateProfileName", "", "Office"));
                // Standard was built with Deletable set to false; Office keeps the constructor's
                // value and counts as deletable.
                Assert.False((bool)Call(form, "IsDeletableProfile", "DefaultGuid"));
                Assert.True((bool)Call(form, "IsDeletableProfile", "office"));
            }
        }

        [Fact]
        public void SaveAsDefaultWritesTheFormIntoTheDefaultProfileOnly()
        {
            using (var form = Open(MakeSettings()))
            {
                Get<ComboBox>(form, "profileComboBox").SelectedIndex = 1;
                Get<TextBox>(form, "titleTemplateTextBox").Text = "Changed";
                // BtnSaveDefault_Click writes the values shown for Office into the default
                // profile. Office keeps its own title, and the default becomes the last used
                // profile.
                Call(form, "BtnSaveDefault_Click", form, EventArgs.Empty);

                Assert.Equal("Changed", form.Settings.GetProfileByGuid("DefaultGuid").TitleTemplate);
                Assert.Equal("<PrintJobName> office", form.Settings.GetProfileByGuid("office").TitleTemplate);
                Assert.Equal("DefaultGuid", form.Settings.ApplicationSettings.LastUsedProfileGuid);
            }
        }

        [Fact]
        public void ARepairedDefaultProfileIsTheDefaultOne()
        {
            var settings = new PdfCreatorSettings();
            settings.ConversionProfiles.Add(new ConversionProfile { Guid = "office", Name = "Office" });
            // RepairSettings must add a profile with the Guid "DefaultGuid", because the form and
            // the Single call below look it up; Single throws if there is no such profile or more
            // than one.
            SettingsHelper.RepairSettings(settings);
            // The printer is set after the repair, so the added profile also gets an installed
            // printer or an empty name, as in MakeSettings.
            foreach (var profile in settings.ConversionProfiles)
                profile.Printing.PrinterName = PrinterSettings.InstalledPrinters.Cast<string>().FirstOrDefault() ?? "";
            using (var form = Open(settings))
            {
                Assert.False((bool)Call(form, "IsDeletableProfile", "DefaultGuid"));
                Get<ComboBox>(form, "profileComboBox").SelectedIndex = 1;
                Get<TextBox>(form, "titleTemplateTextBox").Text = "Changed";
                Call(form, "BtnSaveDefault_Click", form, EventArgs.Empty);
                Assert.Equal("Changed", form.Settings.ConversionProfiles.Single(p => p.Guid == "DefaultGuid").TitleTemplate);
            }
        }

        [Fact]
        public void ClosingAsksOnlyWhenSomethingChanged()
        {
            using (var form = Open(MakeSettings()))
            {
                // With nothing edited, QueryDiscardChanges returns true without asking.
                Assert.True((bool)Call(form, "QueryDiscardChanges"));
                // The test relies on 96 differing from the stored PNG DPI, so that setting it
                // counts as a change.
                Get<NumericUpDown>(form, "pngDpiUpDown").Value = 96;
                // Changed: the question goes to the WPF message window, which does not load under Mono.
                AsksThroughWpf(() => Call(form, "QueryDiscardChanges"));
            }
            using (var form = Open(MakeSettings()))
            {
                form.Close();
                // Closing an unchanged form raises no question, and either outcome, disposed or
                // hidden, counts as closed.
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }

        [Fact]
        public void CompressionControlsFollowTheirSwitches()
        {
            using (var form = Open(MakeSettings()))
            {
                CheckBox compress = Get<CheckBox>(form, "compressColorAndGrayCheckBox"), resample = Get<CheckBox>(form, "colorAndGrayResamplingCheckBox");
                ComboBox mode = Get<ComboBox>(form, "colorAndGrayCompressionComboBox");
                NumericUpDown dpi = Get<NumericUpDown>(form, "colorAndGrayDpiUpDown");
                TextBox factor = Get<TextBox>(form, "compressionFactorTextBox");

                // The colour compression box is checked first; while it is cleared, the mode combo
                // and resampling stay disabled whatever mode is chosen.
                compress.Checked = true;
                mode.SelectedIndex = (int)CompressionColorAndGray.Automatic;
                // Automatic mode disables resampling, and JpegManual enables both the factor box
                // and resampling.
                Assert.False(resample.Enabled);
                mode.SelectedIndex = (int)CompressionColorAndGray.JpegManual;
                Assert.True(factor.Enabled);
                Assert.True(resample.Enabled);
                resample.Checked = true;
                Assert.True(dpi.Enabled);
                // JpegLow disables the factor box again, because only the manual JPEG mode takes a
                // typed factor.
                mode.SelectedIndex = (int)CompressionColorAndGray.JpegLow;
                Assert.False(factor.Enabled);
                compress.Checked = false;
                Assert.False(mode.Enabled);
                Assert.False(resample.Enabled);

                CheckBox mono = Get<CheckBox>(form, "compressMonochromeCheckBox"), monoResample = Get<CheckBox>(form, "monochromeResamplingCheckBox");
                // The monochrome controls follow the same pattern: the DPI box needs both
                // checkboxes, and clearing compression disables the combo and the DPI box.
                mono.Checked = true;
                monoResample.Checked = true;
                Assert.True(Get<NumericUpDown>(form, "monochromeDpiUpDown").Enabled);
                mono.Checked = false;
                Assert.False(Get<ComboBox>(form, "monochromeCompressionComboBox").Enabled);
                Assert.False(Get<NumericUpDown>(form, "monochromeDpiUpDown").Enabled);
            }
        }

        [Fact]
        public void SecurityControlsFollowEncryptionAndLevel()
        {
            using (var form = Open(MakeSettings()))
            {
                CheckBox encrypt = Get<CheckBox>(form, "encryptionCheckBox"), printing = Get<CheckBox>(form, "allowPrintingCheckBox"), degraded = Get<CheckBox>(form, "degradedPrintingCheckBox");
                // The checkbox is set and then cleared because setting Checked to the value it
                // already has raises no CheckedChanged event.
                encrypt.Checked = true;
                encrypt.Checked = false;
                Assert.False(Get<GroupBox>(form, "encryptionLevelGroupBox").Enabled);
                Assert.False(Get<GroupBox>(form, "permissionsGroupBox").Enabled);
                encrypt.Checked = true;
                Assert.True(Get<GroupBox>(form, "permissionsGroupBox").Enabled);

                // 40-bit encryption (the first level) has no extended permissions.
                RadioButton low = Get<RadioButton>(form, "lowEncryptionRadioButton"), high = Get<RadioButton>(form, "highEncryptionRadioButton");
                Get<RadioButton>(form, "mediumEncryptionRadioButton").Checked = false;
                low.Checked = true;
                Assert.False(degraded.Enabled);
                Assert.False(Get<CheckBox>(form, "allowFillInCheckBox").Enabled);
                low.Checked = false;
                high.Checked = true;
                Assert.True(Get<CheckBox>(form, "allowFillInCheckBox").Enabled);
                // Degraded printing is enabled only while printing is allowed and the level is
                // above 40-bit.
                printing.Checked = true;
                Assert.True(degraded.Enabled);
                printing.Checked = false;
                Assert.False(degraded.Enabled);
            }
        }

        [Fact]
        public void CompressionFactorTextTakesOnlyPlainNumbers()
        {
            using (var form = Open(MakeSettings()))
            {
                // The decimal separator comes from the current culture, so "0" + separator + "5"
                // parses as 0.5 under both dot and comma locales.
                var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                Get<CheckBox>(form, "compressColorAndGrayCheckBox").Checked = true;
                Get<ComboBox>(form, "colorAndGrayCompressionComboBox").SelectedIndex = (int)CompressionColorAndGray.JpegManual;
                var factor = Get<TextBox>(form, "compressionFactorTextBox");
                // currentProfile is the profile object the form is editing, so the factor
                // handler's writes show up on it at once.
                var profile = Get<ConversionProfile>(form, "currentProfile");

                factor.Text = "0" + separator + "5";
                Assert.Equal(0.5, profile.PdfSettings.CompressColorAndGray.JpegCompressionFactor);
                factor.Text = "-1";
                // "-1" is refused, and the box goes back to the last accepted text.
                Assert.Equal("0" + separator + "5", factor.Text);
                factor.Text = "abc";
                // For "abc" only the stored factor is checked: it keeps the last valid value of
                // 0.5.
                Assert.Equal(0.5, profile.PdfSettings.CompressColorAndGray.JpegCompressionFactor);
                factor.Text = "";
                // Empty text is left alone while editing; the Leave handler later restores the
                // last valid value.
                Assert.Equal("", factor.Text);
                // The handler is called directly because no focus change happens in the test.
                Call(form, "compressionFactorTextBox_Leave", factor, EventArgs.Empty);
                Assert.Equal("0" + separator + "5", factor.Text);
            }
        }
    }
}

namespace Enterprise.Tests.Forms
{
    using taldario.PDFCreator.Core;
    using taldario.PDFCreator.Core.Actions;

    /// <summary>The profile checks that OK and save-as-default rest on.</summary>
    public class ProfileSettingsCheckTests
    {
        [Fact]
        public void CheckerListsEachProblemOfEachDefectiveProfile()
        {
            var good = new ConversionProfile { Name = "Good" };
            // A file name template of a single space counts as missing.
            var bad = new ConversionProfile { Name = "Bad", FileNameTemplate = " " };
            bad.AutoSave.Enabled = true;
            bad.Stamping.Enabled = true;
            bad.BackgroundPage.Enabled = true;
            bad.BackgroundPage.File = "/no/such/background.pdf";
            bad.PdfSettings.Security.Enabled = true;
            bad.PdfSettings.Security.RequireUserPassword = true;
            bad.PdfSettings.Signing.Enabled = true;
            // Copy carries over all of Bad's defects, so only the Temporary flag keeps this
            // profile out of the first result.
            var temporary = bad.Copy();
            temporary.Name = "Temporary";
            temporary.Properties.Temporary = true;

            var result = ProfileChecker.ProfileCheckDict(new[] { good, bad, temporary }, false);

            Assert.False((bool)result);
            Assert.Equal(new[] { "Bad" }, result.Keys);
            Assert.Equal(new[]
            {
                ErrorCode.AutoSave_NoTargetDirectory, ErrorCode.Profile_NoFilenameTemplate, ErrorCode.Stamp_NoText,
                ErrorCode.Background_FileNotFound, ErrorCode.Encryption_NoOwnerPassword, ErrorCode.Encryption_NoUserPassword,
                ErrorCode.Signature_NoCertificateFile
            }, result["Bad"].ToArray());
            // Good, with nothing but constructor defaults and a name, passes on its own.
            Assert.True(ProfileChecker.ProfileCheck(good).Success);
            Assert.Equal(2, ProfileChecker.ProfileCheckDict(new[] { good, bad, temporary }, true).Count);
        }
    }
}
