// Stand-in for UnityEngine (engine core): Debug and LogType, printing one line per message, written for this project.
using System;

namespace UnityEngine {
    public enum LogType {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static partial class Debug {
        public static void Log(object message) {
            Console.WriteLine("[Log] " + message);
        }

        public static void LogWarning(object message) {
            Console.WriteLine("[Warning] " + message);
        }

        public static void LogError(object message) {
            Console.WriteLine("[Error] " + message);
        }

        public static void LogException(Exception exception) {
            Console.WriteLine("[Exception] " + exception);
        }
    }
}
