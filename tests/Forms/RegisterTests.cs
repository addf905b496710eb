/*
 * Drives frmRegister's OK button with an e-mail address and a key, then checks the message boxes
 * shown, the Global fields and whether a license file was written. Each test instance points
 * Global.sLicenseFile at a new temporary path, and Dispose kills any service process still running
 * and deletes that file. StartService runs a Python script and takes the service address from the
 * first line it prints. ClickOK starts a timer on the same thread that reads and closes the
 * message boxes while the OK handler waits for them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using taldario.PDFCreator;
using taldario.PDFCreator.Forms;
using Xunit;

namespace Enterprise.Tests.Forms
{
    // frmRegister's OK button under Xvfb, against the licence stand-in (stubs/LicenseService).
    // The message boxes it raises (on this test's thread) are read and closed here.
    [Collection("WinForms")]
    public class RegisterTests : IDisposable
    {
        /// <summary>
        /// The Guid in the file name keeps test instances from sharing a license file.
        /// </summary>
        private readonly string licenseFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        private Process service;

        public RegisterTests()
        {
            Global.sLicenseFile = licenseFile;
        }

        public void Dispose()
        {
            // HasExited is checked first because the service-down test already kills the process
            // itself.
            if (service != null && !service.HasExited)
                service.Kill();
            File.Delete(licenseFile);
        }

        // Starts the stand-in on a free port and points the service setting at it.
        private void StartService()
        {
            var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseService", "license_service.py");
            service = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the script prints its first line, and that line becomes the
            // service setting the form contacts.
            Global.sLicenseService = service.StandardOutput.ReadLine();
        }

        // Types the e-mail and key, clicks OK and returns the text of each message box shown.
        private static List<string> ClickOK(string mail, string key)
        {
            var shown = new List<string>();
            // This reads the private msgbox_text field of Mono's internal MessageBoxForm. The
            // nested type and field names belong to Mono's WinForms implementation, so the lookup
            // fails on other runtimes.
            var textField = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var form = new frmRegister())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only forms of that message box type that need no Invoke are read; a box
                    // owned by another thread is left open.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == textField.DeclaringType && !f.InvokeRequired).ToList())
                    {
                        shown.Add((string)textField.GetValue(box));
                        box.Close();
                    }
                };
                form.Show();
                form.Controls.Find("txtMail", true)[0].Text = mail;
                form.Controls.Find("txtKey", true)[0].Text = key;
                timer.Start();
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            }
            return shown;
        }

        [Fact]
        public void Register_RefusedByService_ClearsGlobalAndWritesNoLicense()
        {
            StartService();

            var shown = ClickOK(" me@example.org ", "ABCD-1234");

            Assert.Equal(new[] { "Bad rights or license data. Please contact taldario or your PDFCreator dealer." }, shown);
            // A refused key still counts as a completed service check, but the stored e-mail and
            // key are cleared and no license file is written.
            Assert.True(Global.CheckedService);
            Assert.False(Global.Registered);
            Assert.Equal("", Global.sEMail);
            Assert.Equal("", Global.sKey);
            Assert.False(File.Exists(licenseFile));
        }

        [Theory]
        [InlineData("   ", "ABCD-1234", "Please enter your e-mail address")]
        [InlineData("me@example.org", "  ", "Please enter 'Key'")]
        public void Register_BlankField_AsksForItAndSendsNothing(string mail, string key, string message)
        {
            // The globals are cleared first, so the later check that sEMail is still empty shows
            // that nothing was stored.
            Global.sEMail = Global.sKey = "";

            var shown = ClickOK(mail, key);

            Assert.Single(shown);
            // StartsWith lets the message carry more text after the expected request.
            Assert.StartsWith(message, shown[0]);
            Assert.Equal("", Global.sEMail);
            Assert.False(File.Exists(licenseFile));
        }

        [Fact]
        public void Register_ServiceDown_ReportsItCouldNotBeChecked()
        {
            StartService();
            // The process is killed and waited for, so the address set by StartService no longer
            // answers when OK is clicked.
            service.Kill();
            service.WaitForExit();

            var shown = ClickOK("me@example.org", "ABCD-1234");

            Assert.Single(shown);
            Assert.Contains("The license service could not be checked.", shown[0]);
            Assert.False(Global.CheckedService);
            Assert.Equal("", Global.sEMail);
            Assert.Equal("", Global.sKey);
            Assert.False(File.Exists(licenseFile));
        }
    }
}
