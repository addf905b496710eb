using System;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Helper
{
    /// <summary>The dialogs' log: one file in the shared settings folder, at the level of the application settings.</summary>
    public static class LoggingHelper
    {
        private static FileTarget _fileTarget;
        private static LoggingRule _rule;

        public static string LogFile { get; set; } = Path.Combine(
            Path.GetDirectoryName(PDFCreator.Conversion.Settings.PdfCreatorSettings.SettingsFile) ?? "", "PDFCreator.log");

        /// <summary>Logs from now on at the given level and above into LogFile; Off stops logging.</summary>
        public static void ChangeLogLevel(LoggingLevel level)
        {
            // A combo box without a selection gives -1, which is no level.
            if (!Enum.IsDefined(typeof(LoggingLevel), level))
                return;
            var configuration = LogManager.Configuration ?? new LoggingConfiguration();
            if (_fileTarget == null)
            {
                _fileTarget = new FileTarget("file")
                {
                    FileName = LogFile,
                    Layout = "${longdate} [${level}] ${logger}: ${message}"
                };
                configuration.AddTarget(_fileTarget);
            }

            if (_rule != null)
                configuration.LoggingRules.Remove(_rule);
            _rule = null;

            // LoggingLevel's values are NLog's ordinals, Trace 0 through Off 6.
            var logLevel = LogLevel.FromOrdinal((int) level);
            if (logLevel != LogLevel.Off)
            {
                _rule = new LoggingRule("*", logLevel, _fileTarget);
                configuration.LoggingRules.Add(_rule);
            }

            LogManager.Configuration = configuration;
        }
    }
}
