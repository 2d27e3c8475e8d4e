// Stand-in for UnityEngine (Unity engine API): Debug, logs written to standard error (standard output keeps the requests and `show`).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogFormat(string format, params object[] args) => Console.Error.WriteLine(format, args);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }
}
