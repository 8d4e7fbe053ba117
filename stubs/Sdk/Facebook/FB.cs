// Stand-in for the Facebook SDK (Facebook.Unity): FB.Init, IsInitialized, LogAppEvent, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    /// <summary>
    /// Init finishes on a later frame: IsInitialized turns true and the callback runs on the main thread.
    /// </summary>
    public static class FB
    {
        const string Name = "[Facebook]";

        public static bool IsInitialized { get; private set; }

        static FB()
        {
            UnityEngine.Engine.Resetting += () => IsInitialized = false;
        }

        public static void Init(InitDelegate onInitComplete = null)
        {
            Console.WriteLine(Name + " Init");
            SdkCallbackQueue.Later(Name, () =>
            {
                IsInitialized = true;
                onInitComplete?.Invoke();
            });
        }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            var line = Name + " LogAppEvent " + logEvent;
            if (valueToSum.HasValue)
            {
                line += " " + valueToSum.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (parameters != null)
            {
                line += " {" + string.Join(", ", parameters.Select(p =>
                    p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))) + "}";
            }

            Console.WriteLine(line);
        }
    }
}
