/*
 * Tests the machine-identity helpers and the code that opens web addresses. LinkTests puts a fresh
 * temp folder at the front of PATH. Handler writes a small shell script there under the name of
 * each address the code may start. Every script appends its own path and arguments to a shared
 * "started" file. Started polls that file, so each test can check which address was opened.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using taldario.PDFCreator.UI.Presentation.UserControls;
using taldario.PDFCreator.Utilities.UserUtility;
using Xunit;

namespace Enterprise.Tests.Utilities
{
    public class MachineIdTests
    {
        [Fact]
        public void MachineIds_GiveTheirResultsOrFallbacks()
        {
            // Mono has no WMI, so the disk and CPU queries take their error fallbacks.
            Assert.Equal("", pubMethod.GetDiskSerialNumber());
            Assert.Equal("unknown", pubMethod.cpuSeries());
            string mac = pubMethod.macAddress();
            // A MAC result counts as valid when it is empty or matches the physical address of a
            // real network interface.
            Assert.True(mac == "" || NetworkInterface.GetAllNetworkInterfaces().Any(a => a.GetPhysicalAddress().ToString() == mac));
        }
    }

    /// <summary>
    /// Tests in one xUnit collection do not run in parallel. That matters here because they change
    /// the process-wide PATH and the static Transffer fields.
    /// </summary>
    [Collection("ini")]
    public class LinkTests : IDisposable
    {
        // Mono's Process.Start of an address runs it as a program found on PATH (its xdg-open
        // fallback is not reached), so a recording script is put on PATH under each address.
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "links-" + Guid.NewGuid().ToString("N"));
        private readonly string _path = Environment.GetEnvironmentVariable("PATH");

        public LinkTests()
        {
            Directory.CreateDirectory(_dir);
            Environment.SetEnvironmentVariable("PATH", _dir + ":" + _path);
        }

        public void Dispose()
        {
            // This restores PATH and clears both static Transffer fields, so later tests see the
            // original settings.
            Environment.SetEnvironmentVariable("PATH", _path);
            Transffer.KFQQ = Transffer.OCRURL = "";
            Directory.Delete(_dir, true);
        }

        private void Handler(string name)
        {
            string file = Path.Combine(_dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // "$0" is the path the script was run by, and "$*" is its arguments. With no arguments
            // a trailing space is left, which the expected strings include.
            File.WriteAllText(file, "#!/bin/sh\necho \"$0 $*\" >> '" + _dir + "/started'\n");
            // The script has to be executable before a process can be started from it.
            Process.Start("chmod", "+x '" + file + "'").WaitForExit();
        }

        private string Started(int count)
        {
            string file = Path.Combine(_dir, "started");
            // This waits up to 100 times 100 ms, about ten seconds, for the count-th line to
            // appear.
            for (int i = 0; i < 100 && (!File.Exists(file) || File.ReadAllLines(file).Length < count); i++)
                Thread.Sleep(100);
            return File.ReadAllLines(file).Last().Replace(_dir + "/", "");
        }

        [Fact]
        public void VisitHttpAddress_StartsTheAddressOfEachKind()
        {
            Handler("https:/www.printvendor.example/print");
            Handler("tencent:/message/?uin=12345");
            Handler("https:/ocr.example/scan");
            Transffer.KFQQ = "12345";
            Utility.visitHttpAddress("qq");
            // With KFQQ set to "12345", the "qq" kind opens the address carrying that number as
            // uin.
            Assert.Equal("tencent://message/?uin=12345 ", Started(1));
            int n = 1;
            foreach (var kind in new[] { "bj", "kf", "ocr", "other" })
            {
                Utility.visitHttpAddress(kind);
                // While OCRURL is empty, every one of these kinds opens the same default page.
                Assert.Equal("https://www.printvendor.example/print ", Started(++n));
            }
            Transffer.OCRURL = "https://ocr.example/scan";
            Utility.visitHttpAddress("ocr");
            // Once OCRURL is set, the "ocr" kind opens that address instead of the default page.
            Assert.Equal("https://ocr.example/scan ", Started(++n));
        }

        [Fact]
        public void CourseDetail_StartsTheCustomerServicePage()
        {
            Handler("https:/www.printvendor.example/print");
            new CourseViewModel().CourseDetailCommand.Execute(null);
            Assert.Equal("https://www.printvendor.example/print ", Started(1));
        }

        [Fact]
        public void VisitHttpAddress_QqWithoutAHandlerFallsBackToTheWebChatInIexplore()
        {
            Handler("iexplore.exe");
            Transffer.KFQQ = "678";
            Utility.visitHttpAddress("qq");
            // No script exists for the "qq" address, so the code falls back to running this
            // program with the http web-chat address and KFQQ as uin.
            Assert.Equal("iexplore.exe http://wpa.qq.com/msgrd?uin=678", Started(1));
        }
    }
}
