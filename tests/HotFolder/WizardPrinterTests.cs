/*
 * Tests the PDFCreator side of hot folders: PrinterHelper adding, finding and deleting printers;
 * ProfileSettings.Store writing a profile and a printer mapping that a fresh PdfCreator reads
 * back; deleting a printer with its profile; and the mutexes that guard the wizard.
 * PrinterWizardTests points the static PdfCreatorSettings.SettingsFile at a temp file for each
 * test and restores it on dispose. Its collection keeps it from running in parallel with other
 * tests in that collection. Each PdfCreator is made anew so its settings come from that file, and
 * the mutex tests hold named mutexes on other threads, timed by two events.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using taldario.HotFolder;
using taldario.HotFolder.Helper;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using taldario.HotFolder.Views.Wizard;
using taldario.PDFCreator.Conversion.Settings;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    /// <summary>
    /// The printer, profile and mapping changes of the new hot folder wizard and of deleting a
    /// config. The printers are CUPS queues, added and deleted through the printer helper
    /// stand-in beside the test (PDFCreator's folder here).
    /// </summary>
    [Collection("PdfCreatorSettings")]
    public class PrinterWizardTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "hfw-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Eight hex characters of a GUID give a short name that will not clash with real queues.
        /// </summary>
        private readonly string _printer = "HotFolderTest-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Saved at construction so Dispose can put the static path back for other tests.
        /// </summary>
        private readonly string _oldSettingsFile = PdfCreatorSettings.SettingsFile;

        public PrinterWizardTests()
        {
            Directory.CreateDirectory(_dir);
            PdfCreatorSettings.SettingsFile = Path.Combine(_dir, "Settings.ini");
        }

        public void Dispose()
        {
            PdfCreatorSettings.SettingsFile = _oldSettingsFile;
            Directory.Delete(_dir, true);
        }

        private static PdfCreator NewPdfCreator()
        {
            // Points at PDFCreator.exe in the test's base folder; NewPrinterHelper takes its
            // helper path from this object.
            return new PdfCreator { PdfCreatorPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDFCreator.exe") };
        }

        private static PrinterHelper NewPrinterHelper() => new PrinterHelper(NewPdfCreator().PrinterHelperPath);

        private static void SaveWithDefaultProfile()
        {
            // Writes a settings file holding only a profile under PdfCreator.DefaultProfileGuid.
            var settings = new PdfCreatorSettings();
            settings.ConversionProfiles.Add(new ConversionProfile { Name = "Default", Guid = PdfCreator.DefaultProfileGuid });
            settings.Save();
        }

        [Fact]
        public void PrinterHelper_AddedPrinterIsListedBySpooler_AndGoneAfterDelete()
        {
            var helper = NewPrinterHelper();
            Assert.False(helper.PrinterExists(_printer));

            Assert.True(helper.AddPrinter(_printer));
            try
            {
                // The lookup ignores case, so the upper-cased name is still found.
                Assert.True(helper.PrinterExists(_printer.ToUpperInvariant()));
                Assert.Contains(_printer, new WindowsSpooler().GetPdfCreatorPrinters());
            }
            finally
            {
                // Deleting in finally removes the queue even when an assertion fails; the checks
                // after it confirm the delete.
                Assert.True(helper.DeletePrinter(_printer));
            }

            Assert.False(helper.PrinterExists(_printer));
            Assert.DoesNotContain(_printer, new WindowsSpooler().GetPdfCreatorPrinters());
        }

        [Fact]
        public void PrinterHelper_FailsForAMissingPrinterOrHelper()
        {
            // Each call returns false rather than throwing: deleting a printer never added, adding
            // through a helper path that does not exist, and looking the printer up.
            Assert.False(NewPrinterHelper().DeletePrinter(_printer));
            Assert.False(new PrinterHelper(Path.Combine(_dir, "PrinterHelper.exe")).AddPrinter(_printer));
            Assert.False(NewPrinterHelper().PrinterExists(_printer));
        }

        [Fact]
        public void WizardFinish_NewProfileAndMapping_AreReadBackByPdfCreator()
        {
            SaveWithDefaultProfile();
            var output = Path.Combine(_dir, "Output");
            // Store writes the profile and a mapping from the printer to it, without the printer
            // being installed.
            new ProfileSettings { ProfileName = "Invoices", OutputDirectory = output }.Store(NewPdfCreator(), _printer);

            var pdfCreator = NewPdfCreator();
            Assert.Equal("Invoices", pdfCreator.GetProfilenameForPrinter(_printer));
            Assert.Equal(output, pdfCreator.GetAutosaveTargetDirectory(pdfCreator.GetProfileGuid(_printer)));
            Assert.Equal("", pdfCreator.GetPrinterWarningMessage(_printer, new taldario.HotFolder.Utils.TranslationUtil()));
            Assert.Equal(2, pdfCreator.Settings.ConversionProfiles.Count);
        }

        [Fact]
        public void WizardFinish_ExistingProfileAndMappingAreReused_AndTheDefaultProfileIsNeverTaken()
        {
            SaveWithDefaultProfile();
            var first = Path.Combine(_dir, "First");
            new ProfileSettings { ProfileName = "Scans", OutputDirectory = first }.Store(NewPdfCreator(), _printer);
            var second = Path.Combine(_dir, "Second");
            // The same profile name with another folder updates Scans instead of adding a profile,
            // and the lower-cased printer name matches the existing mapping.
            new ProfileSettings { ProfileName = "Scans", OutputDirectory = second }.Store(NewPdfCreator(), _printer.ToLowerInvariant());
            // Asking for the name Default for another printer creates a new profile and leaves the
            // default one untouched, as the last assertions check.
            new ProfileSettings { ProfileName = "Default", OutputDirectory = second }.Store(NewPdfCreator(), "Other");

            var settings = NewPdfCreator().Settings;
            Assert.Equal(second, settings.ConversionProfiles.Single(x => x.Name == "Scans").AutoSave.TargetDirectory);
            Assert.Single(settings.ApplicationSettings.PrinterMappings, x => x.PrinterName == _printer);
            var defaultProfile = settings.GetProfileByGuid(PdfCreator.DefaultProfileGuid);
            Assert.Equal("", defaultProfile.AutoSave.TargetDirectory);
            Assert.NotEqual(PdfCreator.DefaultProfileGuid, settings.ApplicationSettings.PrinterMappings.Single(x => x.PrinterName == "Other").ProfileGuid);
        }

        /// <summary>
        /// QueryDeletePrinterAndProfile's rules in its order: a blank printer name and a printer
        /// that is not installed end it, the last printer is kept, and so is the default profile;
        /// otherwise the printer is deleted and then its mapping and profile.
        /// </summary>
        [Fact]
        public void PrinterDelete_FollowsQueryDeletePrinterAndProfileRules()
        {
            SaveWithDefaultProfile();
            var helper = NewPrinterHelper();
            Assert.False(helper.PrinterExists(_printer));

            Assert.True(helper.AddPrinter(_printer));
            try
            {
                var pdfCreator = NewPdfCreator();
                new ProfileSettings { ProfileName = "Letters", OutputDirectory = _dir }.Store(pdfCreator, _printer);
                // A second mapping, to the default profile, is added in memory and saved with the
                // rest at the end.
                pdfCreator.Settings.ApplicationSettings.PrinterMappings.Add(new PrinterMapping("DefaultPrinter", PdfCreator.DefaultProfileGuid));
                Assert.True(helper.PrinterExists(_printer));
                Assert.True(new WindowsSpooler().GetPdfCreatorPrinters().Count >= 1);
                Assert.True(pdfCreator.IsDefaultProfile(pdfCreator.GetProfilenameForPrinter("DefaultPrinter")));
                Assert.False(pdfCreator.IsDefaultProfile(pdfCreator.GetProfilenameForPrinter(_printer)));

                // The queue goes first, then each mapping and profile; DefaultPrinter's mapping is
                // removed but its profile is kept, as the final assertions show.
                Assert.True(helper.DeletePrinter(_printer));
                pdfCreator.DeletePrinterAndProfile(_printer);
                pdfCreator.DeletePrinterAndProfile("DefaultPrinter");
                // Saving lets the fresh PdfCreator below read the result from the file.
                pdfCreator.SavePdfCreatorSettings(pdfCreator.Settings);
            }
            finally
            {
                // Removes the queue if an assertion failed before the delete.
                if (helper.PrinterExists(_printer))
                    helper.DeletePrinter(_printer);
            }

            var settings = NewPdfCreator().Settings;
            Assert.Empty(settings.ApplicationSettings.PrinterMappings);
            Assert.Equal(PdfCreator.DefaultProfileGuid, settings.ConversionProfiles.Single().Guid);
            Assert.False(helper.PrinterExists(_printer));
        }
    }

    /// <summary>
    /// The wizard starts only while it holds PDFCreator's mutex (HotFolderConfigsTab).
    /// </summary>
    public class WizardMutexTests
    {
        [Fact]
        public void PdfCreatorMutex_IsRefusedWhileHeld_AndFreeAfterRelease()
        {
            var first = new PdfCreatorMutex();
            // A second object's TryAcquireMutex fails while the first holds the mutex, even on the
            // same thread.
            Assert.True(first.TryAcquireMutex());
            try
            {
                Assert.False(new PdfCreatorMutex().TryAcquireMutex());
            }
            finally
            {
                first.ReleaseMutex();
            }

            var next = new PdfCreatorMutex();
            Assert.True(next.TryAcquireMutex());
            next.ReleaseMutex();
        }

        [Fact]
        public void PdfCreatorMutex_IsTakenWhenAStandbyInstanceKeepsItsMutexPastTheWait()
        {
            using (var held = new ManualResetEventSlim())
            using (var release = new ManualResetEventSlim())
            {
                // Plays a standby instance that holds both PDFCreator mutexes until released.
                var standby = new Thread(() =>
                {
                    using (var standbyMutex = new System.Threading.Mutex(true, @"Global\PDFCreator-Standby-137a7751-1070-4db4-a407-83c1625762c7"))
                    using (var pdfCreatorMutex = new System.Threading.Mutex(true, @"Global\PDFCreator-137a7751-1070-4db4-a407-83c1625762c7"))
                    {
                        held.Set();
                        release.Wait();
                        // A mutex must be released by the thread that owns it, so this thread does
                        // it itself, in reverse order of creation.
                        pdfCreatorMutex.ReleaseMutex();
                        standbyMutex.ReleaseMutex();
                    }
                });
                standby.Start();
                held.Wait();
                try
                {
                    var mutex = new PdfCreatorMutex();
                    // Succeeds although the other thread still holds both mutexes.
                    Assert.True(mutex.TryAcquireMutex());
                    mutex.ReleaseMutex();
                }
                finally
                {
                    // Lets the thread release its mutexes and joins it, so no held mutex outlives
                    // the test.
                    release.Set();
                    standby.Join();
                }
            }
        }

        [Fact]
        public void MutexHelper_SeesAMutexHeldByAnotherThread_ButNotAFreeOne()
        {
            var name = @"Global\HotFolderTest-" + Guid.NewGuid().ToString("N");
            var helper = new MutexHelper();
            // A mutex name nobody has created is not reported.
            Assert.False(helper.ExistsInOtherThread(name));

            using (var held = new ManualResetEventSlim())
            using (var release = new ManualResetEventSlim())
            using (var mutex = new System.Threading.Mutex(false, name))
            {
                var owner = new Thread(() =>
                {
                    // This thread, not the test thread, takes the mutex, so to the test it is held
                    // by another thread.
                    mutex.WaitOne();
                    held.Set();
                    release.Wait();
                    mutex.ReleaseMutex();
                });
                owner.Start();
                held.Wait();
                Assert.True(helper.ExistsInOtherThread(name));
                // Waiting 50 ms for the held mutex returns false.
                Assert.False(helper.WaitForMutex(name, TimeSpan.FromMilliseconds(50)));
                release.Set();
                owner.Join();
                // The mutex still exists through this test's handle, but it is free and so not
                // reported.
                Assert.False(helper.ExistsInOtherThread(name));
            }
        }
    }
}
