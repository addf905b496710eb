/*
 * Runs the start-up sequence in a fixed order: settings load first because logging takes its level
 * from them, and translations load before the single-instance check because that check may show a
 * translated dialog. The process exits if another instance already runs in this session; otherwise
 * it also takes the global mutex. Then PDFCreator is checked: the main window opens only when
 * PDFCreator is installed in at least the minimum version, and a notice window is shown otherwise.
 * OnExit releases the mutexes taken at start-up.
 */
using NLog;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.Logging;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using taldario.HotFolder.Utils.SettingsUtil;
using taldario.HotFolder.Views;
using taldario.PDFCreator.Utilities;
using System;
using System.Diagnostics;
using System.Windows;

namespace taldario.HotFolder
{
    /// <summary>
    ///     Entry Class for the Application.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Null until InitLogging runs, so any step that logs has to come after it.
        /// </summary>
        private Logger _logger;
        private Mutex _mutex;

        /// <summary>
        /// Steps depend on the ones before them: logging and translation read the loaded settings,
        /// and the session check logs and shows translated text.
        /// </summary>
        private void App_OnStartup(object sender, StartupEventArgs startupEventArgs)
        {
            SettingsManager settingsManager = LoadSettings();

            InitLogging(settingsManager);

            InitTranslator(settingsManager);

            // Ends the whole process when another instance holds this session, so nothing after
            // this line runs in that case.
            AcquireSessionMutexOrExit();

            // Uses the Mutex object that AcquireSessionMutexOrExit created, so this call has to
            // come after it.
            _mutex.AcquireGlobalMutex();

            var pdfCreator = new PdfCreator();

            if (pdfCreator.IsInstalled())
            {
                if (pdfCreator.MinVersionIsInstalled())
                {
                    InitUserGuideUtil(pdfCreator, settingsManager);

                    // The auto-start flag is taken from the command-line arguments of this launch.
                    StartHotFolder(settingsManager, HasAutoStart(startupEventArgs));
                }
                else
                {
                    ShowUpdatePdfCreatorWindow();
                }
            }
            else
            {
                ShowNoPdfCreatorWindow();
            }
        }

        private static void InitUserGuideUtil(PdfCreator creator, SettingsManager settingsManager)
        {
            UserGuideUtil.PdfCreatorPath = creator.PdfCreatorDir;
            UserGuideUtil.SetLanguage(settingsManager.Settings.GeneralSettings.Language);
        }

        /// <summary>
        /// Stops the session pipe server and releases the global mutex that start-up acquired.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            _mutex.ReleaseMutex();
        }

        private void AcquireSessionMutexOrExit()
        {
            _mutex = new Mutex();
            if (!_mutex.AcquireSessionMutex())
            {
                _logger.Info("Failed to acquire session mutex: " + Process.GetCurrentProcess().SessionId);
                var dialog = new MessageDialog(TranslationUtil.Instance.GetTranslation("App", "AlreadyRunning",
                    "HotFolder is already running."),
                    showInput: false, showCancel: false);
                dialog.ShowDialog();
                // Environment.Exit ends the process right away once the user closes the dialog, so
                // start-up goes no further.
                Environment.Exit(0);
            }
        }

        private void ShowUpdatePdfCreatorWindow()
        {
            var dialog = new MessageDialog(
                TranslationUtil.Instance.GetTranslation("App", "UpdateRequired",
                    "You need to update PDFCreator to a newer version in order to use HotFolder."), showInput: false, showCancel: false);
            dialog.ShowDialog();

            _logger.Warn("HotFolder was not able to start. A newer version of PDFCreator is required.");
        }

        private void StartHotFolder(SettingsManager settingsManager, bool hasAutoStart)
        {
            try
            {
                var window = new MainWindow(settingsManager, hasAutoStart);
                window.Show();
            }
            catch (Exception ex)
            {
                // Concatenating the exception gives its full ToString text, with the stack trace,
                // in both the log and the dialog.
                var errorMessage = "An Exception occurred in HotFolder: " + ex;

                _logger.Error(errorMessage);

                var dialog = new MessageDialog(errorMessage, showInput: false, showCancel: false);
                dialog.ShowDialog();
            }
        }

        private void ShowNoPdfCreatorWindow()
        {
            var noPdfCreatorInstalledWindow = new NoPdfCreatorInstalledWindow();
            noPdfCreatorInstalledWindow.Show();

            _logger.Warn("HotFolder was not able to start because PDFCreator is not installed!");
        }

        private bool HasAutoStart(StartupEventArgs e)
        {
            var commandLineParser = new CommandLineParser(e.Args);
            // True only when CommandLineParser reports an argument named "autoStart".
            return commandLineParser.HasArgument("autoStart");
        }

        private void InitTranslator(SettingsManager settingsManager)
        {
            TranslationUtil.Instance.InitTranslator(settingsManager.Settings);
        }

        private void InitLogging(SettingsManager settingsManager)
        {
            LoggingUtil.InitLogging();
            // The level comes from the loaded settings, which is why LoadSettings has to run
            // first.
            LoggingUtil.ChangeLogLevel(settingsManager.Settings.GeneralSettings.LoggingLevel);
            _logger = LogManager.GetCurrentClassLogger();

            _logger.Info("HotFolder started!");
        }

        private SettingsManager LoadSettings()
        {
            var settingsManager = new SettingsManager();
            settingsManager.LoadSettings();

            return settingsManager;
        }
    }
}
