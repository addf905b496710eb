/*
 * Drives the main window: it builds one observer per configured hot folder, starts and stops them
 * together, collects finished print jobs for display and reports usage metrics. InitHotFolders
 * must run before starting, because StartHotFolderCanExecute needs a non-empty HotFolders list.
 * Each observer reports back through HotFolderObserver_PrintCompleted. Start and Stop switch
 * IsRunning and refresh the can-execute state of all three guarded commands, so Start, Stop and
 * Settings enable and disable together. Stopping sends a finished metric built from the start time
 * recorded in StartHotFolderExecute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Threading;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Factories;
using taldario.HotFolder.Properties;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using taldario.UsageStatistics;
using taldario.HotFolder.UsageStatistics;
using HotFolder.Settings;
using NLog;
using taldario.PDFCreator.Utilities;
using System.Collections.ObjectModel;
using System.Reflection;

namespace taldario.HotFolder.ViewModels
{
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Captures the dispatcher of the thread that builds the view model. Print results are
        /// marshalled onto it, so the instance has to be created on the UI thread.
        /// </summary>
        private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly IConfigValidator _configValidator;
        private readonly IPdfCreator _pdfCreator;
        private readonly IUsageStatisticsSender _usageStatisticsSender;
        private readonly IUsageMetricFactory _usageMetricFactory;
        private bool _isRunning;
        /// <summary>
        /// Counts completed prints for the session. ClearListCommand empties PrintedFiles but does
        /// not reset this count.
        /// </summary>
        private int _totalFilesPrinted;

        /// <summary>
        /// Set when a start is attempted and read on stop to compute uptime minutes.
        /// </summary>
        private DateTime _watcherStartTime;

        public MainWindowViewModel(ITranslationUtil translationUtil, IConfigValidator configValidator,
            HotFolderObserverFactory hotFolderFactory, IPdfCreator pdfCreator,
            IUsageStatisticsSender usageStatisticsSender, IUsageMetricFactory usageMetricFactory)
        {
            _configValidator = configValidator;
            _pdfCreator = pdfCreator;
            _usageStatisticsSender = usageStatisticsSender;
            _usageMetricFactory = usageMetricFactory;
            TranslationUtil = translationUtil;
            HotFolderObserverFactory = hotFolderFactory;

            StartHotFolderCommand = new DelegateCommand(StartHotFolderExecute, StartHotFolderCanExecute);
            StopHotFolderCommand = new DelegateCommand(StopHotFolderExecute, StopHotFolderCanExecute);
            SettingsCommand = new DelegateCommand(SettingsExecute, SettingsCanExecute);
            ClearListCommand = new DelegateCommand(ClearListExecute);

            PrintedFiles = new ObservableCollection<PrintCompletedEventArgs>();
            HotFolders = new List<IHotFolderObserver>();
            // Replaces a null factory argument with a default factory, so InitHotFolder always has
            // one to build observers with.
            HotFolderObserverFactory = HotFolderObserverFactory ?? new HotFolderObserverFactory();
            IsRunning = false;
        }

        /// <summary>
        /// Parameterless constructor with default services. The statistics sender and the metric
        /// factory both get the same static options object, whose IsEnabled flag is set on each
        /// start.
        /// </summary>
        public MainWindowViewModel()
            : this(Utils.TranslationUtil.Instance, new ConfigValidator(), new HotFolderObserverFactory(),
                  new PdfCreator(), new UsageStatisticsSender(UsageStatisticsOptions),
                  new UsageMetricFactory(UsageStatisticsOptions))
        {
        }

        public List<IHotFolderObserver> HotFolders { get; set; }

        public DelegateCommand StartHotFolderCommand { get; private set; }

        public DelegateCommand StopHotFolderCommand { get; private set; }

        public DelegateCommand SettingsCommand { get; private set; }

        public DelegateCommand ClearListCommand { get; private set; }

        public Action ShowSettingsAction { get; set; }

        public Action<string> ShowMessageDialogAction { get; set; }

        public ObservableCollection<PrintCompletedEventArgs> PrintedFiles { get; private set; }

        public HotFolderObserverFactory HotFolderObserverFactory { get; set; }

        public ITranslationUtil TranslationUtil { get; set; }

        public bool IsRunning
        {
            get { return _isRunning; }

            private set
            {
                _isRunning = value;
                OnPropertyChanged();
            }
        }

        public int TotalFilesPrinted
        {
            get { return _totalFilesPrinted; }

            set
            {
                _totalFilesPrinted = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void ClearListExecute(object obj) => PrintedFiles.Clear();

        private bool SettingsCanExecute(object obj) => IsRunning == false;

        private void SettingsExecute(object obj) => ShowSettingsAction();

        /// <summary>
        /// Called by the observers, possibly from threads other than the UI thread. The insert goes
        /// through the captured dispatcher because the bound ObservableCollection may only change
        /// on that thread. Invoke blocks until it is done, and index 0 keeps the newest job at the
        /// top.
        /// </summary>
        public void HotFolderObserver_PrintCompleted(object sender, PrintCompletedEventArgs data)
        {
            TotalFilesPrinted++;
            _dispatcher.Invoke(() => { PrintedFiles.Insert(0, data); });
        }

        private bool StartHotFolderCanExecute(object o)
        {
            // Start needs at least one initialized hot folder and no running session.
            return (IsRunning == false && HotFolders.Any());
        }

        private void StartHotFolderExecute(object o)
        {
            try
            {
                // The start time is recorded before validation, so the uptime of a later stop
                // covers the whole session from this point.
                _watcherStartTime = DateTime.Now;
                // Validation runs before any folder starts watching. An invalid configuration
                // throws into the catch below, so nothing is left running.
                _configValidator.ValidateHotFolderList(HotFolders.Select(h => h.Config).ToList());

                foreach (var folder in HotFolders)
                {
                    folder.StartWatching();
                    _logger.Debug("Starting HotFolder {0}", folder.Name);
                }

                // Reporting follows the PDF creator's application setting. It is read again on
                // every start, before IsRunning tells the window to send the started metric.
                UsageStatisticsOptions.IsEnabled = _pdfCreator.Settings.ApplicationSettings.UsageStatistics.Enable;
                IsRunning = true;
                // Start, Stop and Settings depend on IsRunning, so their bound controls need a
                // refresh after it changes.
                RaiseAllCanExecuteChanged();
            }
            catch (Exception ex)
            {
                // Folders that did start are stopped; no finished metric goes out for a session
                // that never ran.
                foreach (var folder in HotFolders)
                    folder.StopWatching();
                _logger.Warn("Failed to start HotFolders!");
                var errorCodeInterpreter = new ErrorCodeInterpreter(TranslationUtil);
                // The exception is turned into translated error text for the dialog instead of
                // being rethrown.
                ShowMessageDialogAction(errorCodeInterpreter.InterpretErrorsInException(ex));
            }
        }

        private bool StopHotFolderCanExecute(object o)
        {
            return (IsRunning);
        }

        /// <summary>
        /// Stops every folder first, then sums TotalProcessedFiles over all observers for the
        /// finished metric. For example, 3 and 5 processed files in two folders send 8 documents
        /// and 2 folders.
        /// </summary>
        private async void StopHotFolderExecute(object o)
        {
            foreach (var folder in HotFolders)
            {
                folder.StopWatching();
            }

            IsRunning = false;
            _logger.Debug("all hotFolders stopped.");

            RaiseAllCanExecuteChanged();
            var totalCount = HotFolders.Sum(h => h.TotalProcessedFiles);
            await SendFinishedUsageStatistic(totalCount, HotFolders.Count);
        }

        public async Task SendStartedUsageStatistic(int numberOfFolders)
        {
            var usageMetric = _usageMetricFactory.CreateMetric<HotFolderUiStartedMetric>();
            usageMetric.NumberOfHotFolders = numberOfFolders;
            await _usageStatisticsSender.SendAsync(usageMetric);
        }

        private async Task SendFinishedUsageStatistic(int totalProcessedDocuments, int numberOfFolders)
        {
            var endTime = DateTime.Now;
            // The uptime is cast to int below, so the minutes are truncated: a session of 12.9
            // minutes reports 12.
            var uptimeMinutes = (endTime - _watcherStartTime).TotalMinutes;

            var usageMetric = _usageMetricFactory.CreateMetric<HotFolderFinishedMetric>();
            usageMetric.NumberOfProcessedDocuments = totalProcessedDocuments;
            usageMetric.NumberOfHotFolders = numberOfFolders;
            usageMetric.UptimeMinutes = (int)uptimeMinutes;
            await _usageStatisticsSender.SendAsync(usageMetric);
        }

        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Replaces the whole observer list, so observers from an earlier call are dropped. PDF
        /// creator settings are reloaded before the observers are built so they use the current
        /// settings.
        /// </summary>
        public void InitHotFolders(Settings.Settings settings)
        {
            HotFolders = new List<IHotFolderObserver>();
            _pdfCreator.ReloadSettings();
            foreach (HotFolderConfig config in settings.HotFolderConfigs)
            {
                InitHotFolder(config);
            }

            // Start may become available now that the list may be non-empty.
            RaiseAllCanExecuteChanged();
        }

        private void InitHotFolder(HotFolderConfig hotFolderConfig)
        {
            var hotFolder = HotFolderObserverFactory.BuildHotFolder(hotFolderConfig, _pdfCreator);
            // Routes each observer's print results into PrintedFiles and TotalFilesPrinted.
            hotFolder.PrintCompletedHandler = HotFolderObserver_PrintCompleted;
            HotFolders.Add(hotFolder);
        }

        private void RaiseAllCanExecuteChanged()
        {
            StartHotFolderCommand.RaiseCanExecuteChanged();
            StopHotFolderCommand.RaiseCanExecuteChanged();
            SettingsCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Static, so it is initialized before any constructor runs, including the constructor
        /// chain of the parameterless constructor that passes it on. The version is taken from the
        /// executing assembly as three-part text.
        /// </summary>
        private static UsageStatisticsOptions UsageStatisticsOptions = new UsageStatisticsOptions(
        url: "https://stat.example/event/api/v1/single/",
        product: "hotfolder",
        version: (new VersionHelper(Assembly.GetExecutingAssembly())).FormatWithThreeDigits(),
        additionalDataFunc: null);
    }
}
