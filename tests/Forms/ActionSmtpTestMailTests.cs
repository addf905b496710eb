using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Core.Actions;
using taldario.PDFCreator.Core.Jobs;
using Xunit;

namespace Enterprise.Tests.Forms
{
    /// <summary>
    /// The SMTP panel's test mail, sent from its Test button to the stand-in mail server
    /// (Debian's python3-aiosmtpd, storing each mail in a maildir) on this machine.
    /// </summary>
    public class ActionSmtpTestMailTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance, so no test sees another test's mails.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid());
        private readonly int _port = FreePort();
        private Process _server;

        private static int FreePort()
        {
            // Port 0 makes the system pick a free port. It is released again so the server can
            // bind it, and another process could take it in between.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void StartServer()
        {
            Directory.CreateDirectory(_folder);
            // Mailbox stores each mail as a file in a maildir at the given path. -n keeps aiosmtpd
            // from switching the user.
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m aiosmtpd -n -l 127.0.0.1:{_port} -c aiosmtpd.handlers.Mailbox \"{Path.Combine(_folder, "mail")}\"")
            { UseShellExecute = false, RedirectStandardError = true });
            // Polls up to 100 times, 100 ms apart, which is about 10 seconds, until the server
            // accepts a connection.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", _port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // Standard error is read only after the process has exited, since ReadToEnd blocks
            // until the stream closes.
            throw new InvalidOperationException("The SMTP stand-in did not start: " + (_server.HasExited ? _server.StandardError.ReadToEnd() : "running"));
        }

        private ConversionProfile SmtpProfile()
        {
            var profile = new ConversionProfile();
            profile.EmailSmtp.Enabled = true;
            profile.EmailSmtp.Address = "sender@example.org";
            profile.EmailSmtp.Server = "127.0.0.1";
            profile.EmailSmtp.Port = _port;
            profile.EmailSmtp.Recipients = "first@example.org; second@example.org";
            return profile;
        }

        [Fact]
        public void TestButton_SendsTheTestMailWithItsAttachment()
        {
            StartServer();
            var profile = SmtpProfile();
            profile.EmailSmtp.Password = "secret";
            using (var form = new Form())
            {
                var panel = new SmtpEmailActionSettings();
                panel.ApplySettings(profile);
                form.Controls.Add(panel);
                form.Show();

                // After sending, the panel reports the result in a WPF window, which does not load under Mono.
                var e = Record.Exception(() => ActionControlsTests.Find<Button>(panel, "btnDoTest").PerformClick());
                // A missing exception gives a null message and fails this check. The mail is
                // already sent by the time the window is created.
                Assert.Contains("PresentationFramework", e?.Message);
            }

            // The maildir places delivered mail in "new". The two recipients share a single mail.
            var mail = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(_folder, "mail", "new"))));
            Assert.Contains("From: sender@example.org", mail);
            Assert.Contains("second@example.org", mail);
            Assert.Contains("SmtpTestAttachment.txt", mail);
        }

        [Fact]
        public void TestMail_WithoutAServerFailsWithTheSendingError()
        {
            // StartServer is not called, so nothing listens on _port.
            var job = new GhostscriptJob(new JobInfo("", new ApplicationSettings()), new ApplicationSettings(), SmtpProfile());

            var result = new SmtpMailAction().ProcessJob(job);
            Assert.Equal(new[] { ErrorCode.Smtp_SendingFailed }, result.ToArray());
        }

        public void Dispose()
        {
            // Kill only while it runs. WaitForExit lets the server release the folder before it is
            // deleted.
            if (_server != null && !_server.HasExited)
                _server.Kill();
            _server?.WaitForExit();
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }
    }
}
