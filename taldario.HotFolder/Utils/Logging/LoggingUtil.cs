using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using NLog.Config;
using NLog.Targets;
using taldario.HotFolder.Settings;

namespace taldario.HotFolder.Utils.Logging
{
    /// <summary>
    /// Static wrapper around NLog's global configuration. InitLogging must run before any other
    /// method, which otherwise throw ArgumentException.
    /// </summary>
    public class LoggingUtil
    {
        private const string TraceLogLayout =
            "${shortdate} ${date:format=HH\\:mm\\:ss.ffff} [${level}] ${processid}-${threadid} (${threadname}) ${callsite}: ${message}";

        private const string ShortLogLayout =
            "${shortdate} ${date:format=HH\\:mm\\:ss.ffff} [${level}] ${callsite}: ${message}";

        private static bool _initialized;
        private static FileTarget _fileTarget;
        private static LoggingRule _loggingRule;
        private static string _logPath;

        private LoggingUtil()
        {
        }

        public static string LogFile { get; private set; }

        public static void InitLogging()
        {
            // Set before ApplyLogging below, whose guard would otherwise throw.
            _initialized = true;

            var configuration = new LoggingConfiguration();
            // Assigned now and again at the end so NLog applies the target and rule added in
            // between.
            LogManager.Configuration = configuration;

            //create a file target with the desired layout
            _fileTarget = new FileTarget
            {
                Layout = ShortLogLayout,
                ArchiveAboveSize = 10*1024*1024, //10 MB
                MaxArchiveFiles = 2
            };

            //Initialize the logging directory in the users AppData
            _logPath =
                Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                    "HotFolder");

            if (!Directory.Exists(_logPath))
                Directory.CreateDirectory(_logPath);

            //Initialize the FileTargets Filename with the logPath
            LogFile = Path.Combine(_logPath, "HotFolder.log");
            // Writes to HotFolder.log under LocalApplicationData\HotFolder. Archiving starts above
            // 10*1024*1024 = 10,485,760 bytes and keeps at most two archives.
            _fileTarget.FileName = LogFile;

            configuration.AddTarget("file", _fileTarget);
            // The default level is Info, using the short layout.
            ApplyLogging(LoggingLevel.Info); // Set logging to "Info" by default

            LogManager.Configuration = configuration;
        }

        public static void EnableLogging(LogLevel logLevel)
        {
            if (!_initialized)
                throw new ArgumentException("Logging has not been initialized");

            // Recreated in case the folder was removed after InitLogging.
            if (!Directory.Exists(_logPath))
                Directory.CreateDirectory(_logPath);

            // On the first call _loggingRule is null, so Contains is false and a new rule is
            // added.
            if (!LogManager.Configuration.LoggingRules.Contains(_loggingRule)) // logging is not enabled
            {
                _loggingRule = new LoggingRule("*", logLevel, _fileTarget);
                LogManager.Configuration.LoggingRules.Add(_loggingRule);
                // Reassigning the same object makes NLog reapply the changed rules. The same
                // applies in DisableLogging and ChangeLogLevel.
                LogManager.Configuration = LogManager.Configuration;
            }
            else //logging is enabled, but we might want to switch the log level
            {
                ChangeLogLevel(logLevel);
            }
        }

        public static void DisableLogging()
        {
            if (!_initialized)
                throw new ArgumentException("Logging has not been initialized");

            var rules = new List<LoggingRule>();

            // Matches are collected first because the rule list cannot be modified while it is
            // enumerated. Every rule writing to the file target is removed.
            foreach (var rule in LogManager.Configuration.LoggingRules)
            {
                if (rule.Targets.Contains(_fileTarget))
                    rules.Add(rule);
            }

            foreach (var r in rules)
            {
                LogManager.Configuration.LoggingRules.Remove(r);
            }

            LogManager.Configuration = LogManager.Configuration;
        }

        /// <summary>
        ///     Enables or disables logging and switches between simple and trace logging depending on logLevel.
        /// </summary>
        /// <param name="loggingLevel"></param>
        public static void ApplyLogging(LoggingLevel loggingLevel)
        {
            if (!_initialized)
                throw new ArgumentException("Logging has not been initialized");

            // Relies on LoggingLevel values equalling NLog ordinals, Trace 0 through Off 6. Only
            // the Trace level switches to the layout with process and thread ids.
            var logLevel = LogLevel.FromOrdinal((int) loggingLevel);

            // Switch between "Trace Logging" and "Simple Logging"
            _fileTarget.Layout = loggingLevel == LoggingLevel.Trace ? TraceLogLayout : ShortLogLayout;

            // changing the Off loggingLevel disables logging
            if (logLevel != LogLevel.Off)
            {
                EnableLogging(logLevel);
            }
            else
            {
                DisableLogging();
            }
        }

        private static void ChangeLogLevel(LogLevel logLevel)
        {
            if (!_initialized)
                throw new ArgumentException("Logging has not been initialized");

            // The rule is replaced rather than changed in place.
            LogManager.Configuration.LoggingRules.Remove(_loggingRule);

            _loggingRule = new LoggingRule("*", logLevel, _fileTarget);
            LogManager.Configuration.LoggingRules.Add(_loggingRule);

            LogManager.Configuration = LogManager.Configuration;
        }

        /// <summary>
        ///     changes the level of logging on demand, if the desired logLevel is different from the current one.
        /// </summary>
        /// <param name="loggingLevel"></param>
        public static void ChangeLogLevel(LoggingLevel loggingLevel)
        {
            ChangeLogLevel(LogLevel.FromOrdinal((int) loggingLevel));
        }
    }
}
