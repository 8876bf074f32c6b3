// Stand-in for KEngine's Log and Debuger: formatted messages to Unity's console, timed sections.
using System.Collections.Generic;
using System.Diagnostics;

namespace KEngine
{
    public static class Log
    {
        public static void Info(string msg, params object[] args)
        {
            UnityEngine.Debug.Log(Format(msg, args));
        }

        public static void Warning(string msg, params object[] args)
        {
            UnityEngine.Debug.LogWarning(Format(msg, args));
        }

        public static void Error(string msg, params object[] args)
        {
            UnityEngine.Debug.LogError(Format(msg, args));
        }

        static string Format(string msg, object[] args)
        {
            // A message without arguments is printed as it is, braces and all.
            if (args == null || args.Length == 0)
            {
                return msg;
            }
            return string.Format(msg, args);
        }
    }

    public static class Debuger
    {
        static readonly Stack<KeyValuePair<string, Stopwatch>> records = new Stack<KeyValuePair<string, Stopwatch>>();

        public static void BeginRecordTime(string key)
        {
            records.Push(new KeyValuePair<string, Stopwatch>(key, Stopwatch.StartNew()));
        }

        /// <summary>
        /// Ends the latest section begun; printLog logs its time in milliseconds.
        /// </summary>
        public static double EndRecordTime(bool printLog)
        {
            if (records.Count == 0)
            {
                return 0;
            }
            var record = records.Pop();
            double ms = record.Value.Elapsed.TotalMilliseconds;
            if (printLog)
            {
                Log.Info("[Debuger] {0}: {1:F2}ms", record.Key, ms);
            }
            return ms;
        }
    }
}
