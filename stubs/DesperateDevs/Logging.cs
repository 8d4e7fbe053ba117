// Stand-in for DesperateDevs.Logging (fabl, Logger, LogLevel, LogDelegate) and its DefaultLogMessageFormatter, written for this project.
using System.Collections.Generic;

#pragma warning disable CS8981 // fabl is the library's own lower-case name

namespace DesperateDevs.Logging {

    public enum LogLevel {
        On,
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off
    }

    public delegate void LogDelegate(Logger logger, LogLevel logLevel, string message);

    /// <summary>
    /// A named logger. A message at or above its logLevel goes to every appender added with
    /// fabl.AddAppender; before any is added, messages go nowhere.
    /// </summary>
    public class Logger {

        public LogLevel logLevel;
        readonly string _name;

        public Logger(string name) {
            _name = name;
        }

        public string name { get { return _name; } }

        public void Debug(string message) { Log(LogLevel.Debug, message); }
        public void Info(string message) { Log(LogLevel.Info, message); }
        public void Warn(string message) { Log(LogLevel.Warn, message); }
        public void Error(string message) { Log(LogLevel.Error, message); }
        public void Fatal(string message) { Log(LogLevel.Fatal, message); }

        void Log(LogLevel level, string message) {
            if (level >= logLevel && level >= fabl.globalLogLevel) {
                fabl.Append(this, level, message);
            }
        }
    }

    public static class fabl {

        /// <summary>
        /// In DesperateDevs, setting globalLogLevel copies the level onto every existing logger and
        /// GetLogger gives new loggers that level; here it is a plain field that Log checks next to
        /// each logger's own level.
        /// </summary>
        public static LogLevel globalLogLevel = LogLevel.On;

        static readonly object _lock = new object();
        static readonly Dictionary<string, Logger> _loggers = new Dictionary<string, Logger>();
        static readonly List<LogDelegate> _appenders = new List<LogDelegate>();
        static readonly Logger _fablLogger = new Logger("fabl");

        static fabl() {
            // A new game process starts with no appenders.
            UnityEngine.Engine.Resetting += () => {
                lock (_lock) {
                    _appenders.Clear();
                }
            };
        }

        public static Logger GetLogger(string name) {
            lock (_lock) {
                Logger logger;
                if (!_loggers.TryGetValue(name, out logger)) {
                    logger = new Logger(name);
                    _loggers.Add(name, logger);
                }
                return logger;
            }
        }

        public static void AddAppender(LogDelegate appender) {
            lock (_lock) {
                _appenders.Add(appender);
            }
        }

        public static void Debug(string message) { _fablLogger.Debug(message); }
        public static void Info(string message) { _fablLogger.Info(message); }
        public static void Warn(string message) { _fablLogger.Warn(message); }
        public static void Error(string message) { _fablLogger.Error(message); }
        public static void Fatal(string message) { _fablLogger.Fatal(message); }

        internal static void Append(Logger logger, LogLevel level, string message) {
            LogDelegate[] appenders;
            lock (_lock) {
                appenders = _appenders.ToArray();
            }
            foreach (var appender in appenders) {
                appender(logger, level, message);
            }
        }
    }
}

namespace DesperateDevs.Logging.Formatters {

    /// <summary>
    /// "[DEBUG] AdService: message", the level upper-case and padded to one width.
    /// </summary>
    public class DefaultLogMessageFormatter {

        public string FormatMessage(Logger logger, LogLevel logLevel, string message) {
            var level = ("[" + logLevel.ToString().ToUpper() + "]").PadRight(7);
            return level + " " + logger.name + ": " + message;
        }
    }
}
