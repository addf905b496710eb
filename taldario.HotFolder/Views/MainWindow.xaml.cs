using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.Logging;
using taldario.HotFolder.Utils.SettingsUtil;
using taldario.HotFolder.ViewModels;

namespace taldario.HotFolder.Views
{
    /// <summary>
    /// The main window: starts and stops watching, lists the printed files and opens the
    /// settings. Minimizing hides it to the tray.
    /// </summary>
    public partial class MainWindow
    {
        private readonly SettingsManager _settingsManager;
        private readonly bool _autoStart;
        private readonly IFolderIconUpdater _folderIconUpdater = new FolderIconUpdater();
        private readonly IWindowsStartup _windowsStartup = new WindowsStartup();
        private readonly MinimizeToTray.MinimizeToTrayInstance _minimizeToTray;

        public MainWindow(SettingsManager settingsManager, bool autoStart)
        {
            _settingsManager = settingsManager;
            _autoStart = autoStart;

            ViewModel = new MainWindowViewModel();
            ViewModel.ShowSettingsAction = () => ShowSettings(false);
            ViewModel.ShowMessageDialogAction = message => new MessageDialog(message, false).ShowDialog();
            ViewModel.PropertyChanged += ViewModel_OnPropertyChanged;
            ViewModel.InitHotFolders(settingsManager.Settings);
            DataContext = ViewModel;

            InitializeComponent();

            _minimizeToTray = MinimizeToTray.Enable(this);
        }

        public MainWindowViewModel ViewModel { get; }

        private void MainWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);

            // -autoStart starts watching at once; without any hot folder the settings open with
            // the wizard for a first one.
            if (_autoStart && ViewModel.StartHotFolderCommand.CanExecute(null))
                ViewModel.StartHotFolderCommand.Execute(null);
            else if (!_settingsManager.Settings.HotFolderConfigs.Any())
                ShowSettings(true);
        }

        /// <summary>
        /// Each start of watching, from the window or the tray, is reported as the started metric.
        /// </summary>
        private async void ViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(MainWindowViewModel.IsRunning) || !ViewModel.IsRunning)
                return;

            await ViewModel.SendStartedUsageStatistic(ViewModel.HotFolders.Count);
        }

        /// <summary>
        /// The settings window edits a copy, so Cancel leaves the settings as they were. On OK the
        /// copy is saved, the folder icons and the start with Windows follow it, the log level,
        /// language and help follow it, and the observers are rebuilt.
        /// </summary>
        private void ShowSettings(bool openWithWizard)
        {
            var oldSettings = _settingsManager.Settings;
            var newSettings = (Settings.Settings)oldSettings.CopyValues();

            var settingsWindow = new SettingsWindow(newSettings, openWithWizard) { Owner = this };
            if (settingsWindow.ShowDialog() != true)
                return;

            _settingsManager.Settings = newSettings;
            _settingsManager.SaveSettings();
            _folderIconUpdater.UpdateFolderIcons(oldSettings, newSettings);

            if (newSettings.GeneralSettings.StartWithWindows)
                _windowsStartup.Add();
            else
                _windowsStartup.Remove();

            LoggingUtil.ChangeLogLevel(newSettings.GeneralSettings.LoggingLevel);
            TranslationUtil.Instance.InitTranslator(newSettings);
            UserGuideUtil.SetLanguage(newSettings.GeneralSettings.Language);
            TranslationUtil.Instance.TranslatorInstance.Translate(this);

            ViewModel.InitHotFolders(newSettings);
            _minimizeToTray.UpdateWindowState();
        }

        /// <summary>
        /// The observers' worker threads are foreground threads, so watching stops with the
        /// window; otherwise the process would not end.
        /// </summary>
        private void MainWindow_OnClosed(object sender, System.EventArgs e)
        {
            if (ViewModel.StopHotFolderCommand.CanExecute(null))
                ViewModel.StopHotFolderCommand.Execute(null);
        }

        private void HelpButton_OnClick(object sender, RoutedEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        ///     Opens the help, when F1 is pressed
        /// </summary>
        private void MainWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
                ShowHelp();
        }
    }
}
