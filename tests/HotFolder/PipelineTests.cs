/*
 * Runs the hot folder pipeline end to end against a temporary hot and output folder. PipelineSetup
 * also writes a printer settings file and points at the printer program next to the test binaries.
 * It redirects the process-wide settings path and environment variable when built and restores
 * both on Dispose, so each test wraps it in using. The tests cover the observer watching a folder,
 * PdfPrinter deciding how a file is printed, and profile lookups and warnings. They also cover the
 * main window view model's start, stop and usage statistics, whose HTTP posts StatisticsListener
 * receives on loopback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HotFolder.Settings;
using Newtonsoft.Json.Linq;
using taldario.HotFolder;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Factories;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using taldario.HotFolder.ViewModels;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Utilities;
using taldario.UsageStatistics;
using Xunit;
using FileMover = taldario.HotFolder.Settings.FileMover;

namespace Enterprise.Tests.HotFolder
{
    /// <summary>
    /// A hot folder and an output folder in a temp directory, and a shared printer settings file
    /// in which the printer "HotPrinter" maps to a profile that saves automatically into the
    /// output folder. The stand-in printer program (built beside the tests) is the installed
    /// program; it finds the settings file through TALDARIO_PDFCREATOR_SETTINGS.
    /// </summary>
    internal sealed class PipelineSetup : IDisposable
    {
        public const string Printer = "HotPrinter";
        /// <summary>
        /// Field initialisers run before the constructor body overwrites these two values, so
        /// Dispose can put back the earlier ones, even null.
        /// </summary>
        private readonly string _previousSettingsFile = PdfCreatorSettings.SettingsFile;
        private readonly string _previousVariable = Environment.GetEnvironmentVariable("TALDARIO_PDFCREATOR_SETTINGS");

        public PipelineSetup()
        {
            // A fresh GUID per setup keeps runs from sharing folders, and creating Hot also
            // creates Root.
            Root = Path.Combine(Path.GetTempPath(), "hf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Hot);

            var settingsFile = Path.Combine(Root, "Settings.ini");
            // The variable reaches the separate printer program, and the static SettingsFile
            // serves this process, so both must name the same file.
            Environment.SetEnvironmentVariable("TALDARIO_PDFCREATOR_SETTINGS", settingsFile);
            PdfCreatorSettings.SettingsFile = settingsFile;
            var settings = new PdfCreatorSettings();
            var profile = new ConversionProfile { Name = "HotProfile" };
            profile.AutoSave.Enabled = true;
            // AutoSave into Output makes each print land in out, where the tests count the
            // results.
            profile.AutoSave.TargetDirectory = Output;
            settings.ConversionProfiles.Add(profile);
            // A profile under the default GUID, named Default, which IsDefaultProfile and an
            // empty-GUID mapping resolve to.
            settings.ConversionProfiles.Add(new ConversionProfile { Name = "Default", Guid = PdfCreator.DefaultProfileGuid });
            // Maps the printer name to HotProfile through the profile's GUID.
            settings.ApplicationSettings.PrinterMappings.Add(new PrinterMapping(Printer, profile.Guid));
            // Saved to disk so that both this process and the printer program read the same
            // mappings.
            settings.Save();

            // The program is looked up in the test output folder; pointing this path elsewhere
            // makes IsInstalled false.
            PdfCreator = new PdfCreator { PdfCreatorPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PdfPrinterProgram.exe") };
        }

        public string Root { get; }
        public string Hot => Path.Combine(Root, "hot");
        public string Output => Path.Combine(Root, "out");
        public PdfCreator PdfCreator { get; }

        /// <summary>
        /// Both movers default to FileMover.Default, which uses hot\Source and hot\Unprintable. The
        /// done and unprintable paths come into play under Move.
        /// </summary>
        public HotFolderConfig Config(FileMover source = FileMover.Default, FileMover unprintable = FileMover.Default)
        {
            return new HotFolderConfig
            {
                Name = "Hot", HotFolderPath = Hot, Printer = Printer,
                SourceFileMover = source, SourceFilesPath = Path.Combine(Root, "done"),
                UnprintableFileMover = unprintable, UnprintableFilesPath = Path.Combine(Root, "unprintable")
            };
        }

        public string Write(string name)
        {
            var path = Path.Combine(Hot, name);
            File.WriteAllText(path, name);
            return path;
        }

        public string[] Files(string folder)
        {
            var path = Path.Combine(Root, folder);
            // Returns sorted bare names, and a folder that does not exist yields an empty array,
            // so a check made before anything moves does not throw.
            return Directory.Exists(path) ? Directory.GetFiles(path).Select(Path.GetFileName).OrderBy(x => x).ToArray() : new string[0];
        }

        /// <summary>
        /// Polls every 100 ms for up to 60 s, then asserts once more, so a timeout fails the test
        /// instead of hanging it.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(60);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        public void Dispose()
        {
            PdfCreatorSettings.SettingsFile = _previousSettingsFile;
            Environment.SetEnvironmentVariable("TALDARIO_PDFCREATOR_SETTINGS", _previousVariable);
            // An IOException from the delete is swallowed so that cleanup cannot fail a test; the
            // temp folder then stays behind.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    [Collection("PdfCreatorSettings")]
    public class PipelineTests
    {
        [Fact]
        public void ObserverPrintsExistingAndNewFilesThenMovesThem()
        {
            using (var setup = new PipelineSetup())
            {
                // Written before the observer starts, to check that files already present are
                // taken as well as new ones.
                setup.Write("a.pdf");
                var observer = new HotFolderObserverFactory().BuildHotFolder(setup.Config(FileMover.Move, FileMover.Move), setup.PdfCreator);
                var printed = new List<string>();
                // The lock serialises adds from handler calls that may overlap.
                observer.PrintCompletedHandler = (sender, e) => { lock (printed) printed.Add(Path.GetFileName(e.Filename)); };

                observer.StartWatching();
                try
                {
                    // Waits until a.pdf has been moved before adding more files, so the first pass
                    // is finished.
                    PipelineSetup.WaitFor(() => setup.Files("done").Length == 1);
                    // b.ps is printable and prints to b.pdf, while c.xyz is not and is moved to
                    // the unprintable folder.
                    setup.Write("b.ps");
                    setup.Write("c.xyz");
                    PipelineSetup.WaitFor(() => setup.Files("done").Length == 2 && setup.Files("unprintable").Length == 1);
                }
                finally
                {
                    observer.StopWatching();
                }

                Assert.Equal(new[] { "a.pdf", "b.pdf" }, setup.Files("out"));
                Assert.Equal(new[] { "a.pdf", "b.ps" }, setup.Files("done"));
                Assert.Equal(new[] { "c.xyz" }, setup.Files("unprintable"));
                Assert.Empty(setup.Files("hot"));
                // Only printed files raise the handler, and the names are sorted because
                // completion order is not fixed.
                Assert.Equal(new[] { "a.pdf", "b.ps" }, printed.OrderBy(x => x));
                // The unprintable file counts too: two printed plus one moved makes 3.
                Assert.Equal(3, observer.TotalProcessedFiles);
            }
        }

        /// <summary>
        /// Fakes file associations: .docx has a print verb, .odt only a printto verb, and no
        /// extension has open.
        /// </summary>
        private class PrintVerbs : IFileAssoc
        {
            public bool HasOpen(string extension) => false;
            public bool HasPrint(string extension) => extension == ".docx";
            public bool HasPrintTo(string extension) => extension == ".odt";
        }

        [Fact]
        public void PrinterTakesAssociatedFilesThroughPrintFileAndPdfAndPsDirectly()
        {
            using (var setup = new PipelineSetup())
            {
                var printer = new PdfPrinter(setup.Config(), setup.PdfCreator.PdfCreatorPath, new ProcessWrapperFactory(), new PrintVerbs());
                PrintCompletedEventArgs completed = null;
                printer.PrintCompleted += (sender, e) => completed = e;

                // A print or a printto verb makes an extension printable. ".PDF" passes without
                // any verb and in upper case, and ".xyz" has none.
                Assert.True(printer.IsFilePrintable(".docx"));
                Assert.True(printer.IsFilePrintable(".odt"));
                Assert.True(printer.IsFilePrintable(".PDF"));
                Assert.False(printer.IsFilePrintable(".xyz"));

                var report = setup.Write("report.docx");
                // PrintFile goes through the .docx association and autosaves report.pdf. The
                // asserts follow at once, so this call has finished printing by the time it
                // returns.
                printer.PrintFile(report);

                Assert.Equal(new[] { "report.pdf" }, setup.Files("out"));
                // The event carries the original source path and the config's Name, not the output
                // file.
                Assert.Equal(report, completed.Filename);
                Assert.Equal("Hot", completed.HotFolderName);
            }
        }

        [Fact]
        public void PdfCreatorFindsProfilesAndWarnsWithoutAutosave()
        {
            using (var setup = new PipelineSetup())
            {
                var pdfCreator = setup.PdfCreator;
                var translation = new TranslationUtilWithDefaults();
                // Both checks pass because PdfCreatorPath points at the program that exists.
                Assert.True(pdfCreator.IsInstalled());
                Assert.True(pdfCreator.MinVersionIsInstalled());
                // Lookup ignores case: "hotprinter" finds HotPrinter's mapping.
                Assert.Equal("HotProfile", pdfCreator.GetProfilenameForPrinter("hotprinter"));
                Assert.Equal(setup.Output, pdfCreator.GetAutosaveTargetDirectory(pdfCreator.GetProfileGuid(PipelineSetup.Printer)));
                // An empty warning means the printer maps to a profile with autosave on, while an
                // unmapped printer gets a message.
                Assert.Equal("", pdfCreator.GetPrinterWarningMessage(PipelineSetup.Printer, translation));
                Assert.NotEqual("", pdfCreator.GetPrinterWarningMessage("Other", translation));
                Assert.Null(pdfCreator.GetProfileGuid("Other"));
                Assert.True(pdfCreator.IsDefaultProfile("Default"));
                Assert.False(pdfCreator.IsDefaultProfile("HotProfile"));

                // Turning autosave off in memory, without saving, is enough to bring the warning
                // back.
                pdfCreator.Settings.GetProfileByGuid(pdfCreator.GetProfileGuid(PipelineSetup.Printer)).AutoSave.Enabled = false;
                Assert.NotEqual("", pdfCreator.GetPrinterWarningMessage(PipelineSetup.Printer, translation));

                // The mapping and HotProfile are deleted, saved and reloaded, so the asserts read
                // the file on disk; only Default remains.
                pdfCreator.DeletePrinterAndProfile(PipelineSetup.Printer);
                pdfCreator.SavePdfCreatorSettings(pdfCreator.Settings);
                pdfCreator.ReloadSettings();
                Assert.Empty(pdfCreator.Settings.ApplicationSettings.PrinterMappings);
                Assert.Equal(new[] { "Default" }, pdfCreator.Settings.ConversionProfiles.Select(x => x.Name));
                // The application settings dialog maps a printer to the default profile with an empty GUID.
                pdfCreator.Settings.ApplicationSettings.PrinterMappings.Add(new PrinterMapping("Other", ""));
                Assert.Equal("Default", pdfCreator.GetProfilenameForPrinter("Other"));

                pdfCreator.PdfCreatorPath = Path.Combine(setup.Root, "missing.exe");
                Assert.False(pdfCreator.IsInstalled());
            }
        }

        [Fact]
        public void MainWindowStartWithAnInvalidConfigShowsTheErrorAndStaysStopped()
        {
            using (var setup = new PipelineSetup())
            {
                var translation = new TranslationUtilWithDefaults();
                // Port 1 on loopback gives the sender an address no test listens on.
                var options = new UsageStatisticsOptions("http://127.0.0.1:1/", "hotfolder", "1.0.0", null);
                var viewModel = new MainWindowViewModel(translation, new ConfigValidator(), new HotFolderObserverFactory(),
                    setup.PdfCreator, new UsageStatisticsSender(options), new UsageMetricFactory(options));
                var settings = new taldario.HotFolder.Settings.Settings();
                var config = setup.Config();
                // A hot folder path that does not exist makes the config invalid.
                config.HotFolderPath = Path.Combine(setup.Root, "missing");
                settings.HotFolderConfigs.Add(config);
                viewModel.InitHotFolders(settings);
                string message = null;
                // Captures the dialog text instead of showing a window.
                viewModel.ShowMessageDialogAction = m => message = m;

                Assert.True(viewModel.StartHotFolderCommand.CanExecute(null));
                viewModel.StartHotFolderCommand.Execute(null);

                // A failed start leaves the model stopped, and CanExecute stays true so the user
                // can try again.
                Assert.False(viewModel.IsRunning);
                // Trim drops any whitespace or line breaks around the message.
                Assert.Equal("The path to the HotFolder for Hot is not valid.", message.Trim());
                Assert.True(viewModel.StartHotFolderCommand.CanExecute(null));
            }
        }

        /// <summary>
        /// The observers are handed to the view model directly: InitHotFolders would also subscribe
        /// HotFolderObserver_PrintCompleted, whose Dispatcher.Invoke(Action) Mono's WindowsBase lacks.
        /// </summary>
        [Fact]
        public void MainWindowSendsStartedMetricAndOnStopTheProcessedCount()
        {
            using (var setup = new PipelineSetup())
            using (var listener = new StatisticsListener())
            {
                var options = new UsageStatisticsOptions(listener.Url, "hotfolder", "1.0.0", null) { IsEnabled = true };
                var viewModel = new MainWindowViewModel(new TranslationUtilWithDefaults(), new ConfigValidator(), new HotFolderObserverFactory(),
                    setup.PdfCreator, new UsageStatisticsSender(options), new UsageMetricFactory(options));
                // HotFolders is set to a single observer, and the "1" in both metrics below is
                // this count.
                viewModel.HotFolders = new List<IHotFolderObserver> { new HotFolderObserverFactory().BuildHotFolder(setup.Config(), setup.PdfCreator) };
                setup.Write("a.pdf");
                setup.Write("b.pdf");

                // listener.Next takes and answers the post before sending is awaited, so the send
                // can finish.
                var sending = viewModel.SendStartedUsageStatistic(1);
                var started = listener.Next();
                Assert.True(sending.Wait(TimeSpan.FromSeconds(30)));
                Assert.Equal("HotFolderUiStartedMetric", (string)started["EventName"]);
                Assert.Equal(1, (int)started["NumberOfHotFolders"]);
                Assert.Equal("hotfolder", (string)started["Product"]);

                viewModel.StartHotFolderCommand.Execute(null);
                Assert.True(viewModel.IsRunning);
                // Both files print and, under the Default mover, end in hot\Source before stop is
                // issued.
                PipelineSetup.WaitFor(() => setup.Files("hot/Source").Length == 2);
                viewModel.StopHotFolderCommand.Execute(null);

                // Stopping posts the finished metric, which carries the observer's processed
                // count.
                var finished = listener.Next();
                Assert.False(viewModel.IsRunning);
                Assert.Equal("HotFolderFinishedMetric", (string)finished["EventName"]);
                Assert.Equal(2, (int)finished["NumberOfProcessedDocuments"]);
                Assert.Equal(1, (int)finished["NumberOfHotFolders"]);
                Assert.Equal(new[] { "a.pdf", "b.pdf" }, setup.Files("out"));
            }
        }
    }

    /// <summary>Translations as the code's English defaults give them.</summary>
    internal class TranslationUtilWithDefaults : TranslationUtil
    {
        public TranslationUtilWithDefaults()
        {
            // A new Settings object supplies the language the translator starts from.
            InitTranslator(new taldario.HotFolder.Settings.Settings());
        }
    }

    /// <summary>An HTTP listener on 127.0.0.1 that hands back each posted JSON body.</summary>
    internal sealed class StatisticsListener : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public StatisticsListener()
        {
            // Port 0 asks the system for a free port; its number is read and the port released so
            // HttpListener can bind it.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
        }

        public string Url { get; }

        public JObject Next()
        {
            // Waits up to 30 s for one request. The body is read before the response is closed,
            // and closing releases the waiting client.
            var context = _listener.GetContextAsync();
            Assert.True(context.Wait(TimeSpan.FromSeconds(30)));
            string body;
            using (var reader = new StreamReader(context.Result.Request.InputStream))
                body = reader.ReadToEnd();
            Assert.Equal("application/json", context.Result.Request.ContentType);
            context.Result.Response.Close();
            return JObject.Parse(body);
        }

        public void Dispose() => _listener.Close();
    }
}
