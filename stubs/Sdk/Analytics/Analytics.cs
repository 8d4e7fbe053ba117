// Stand-in for Unity Analytics (UnityEngine.Analytics): Analytics, PerformanceReporting, AnalyticsResult, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine.Analytics
{
    /// <summary>
    /// Only Ok exists in this stub, unlike Unity's AnalyticsResult, which also has failure values
    /// such as NotInitialized and AnalyticsDisabled.
    /// </summary>
    public enum AnalyticsResult
    {
        Ok
    }

    /// <summary>Prints one line per event or setting; nothing is sent.</summary>
    public static class Analytics
    {
        const string Name = "[Analytics]";

        static bool _enabled = true;
        static bool _deviceStatsEnabled = true;
        static bool _limitUserTracking;

        public static bool enabled
        {
            get => _enabled;
            set
            {
                Console.WriteLine(Name + " enabled " + value);
                _enabled = value;
            }
        }

        public static bool deviceStatsEnabled
        {
            get => _deviceStatsEnabled;
            set
            {
                Console.WriteLine(Name + " deviceStatsEnabled " + value);
                _deviceStatsEnabled = value;
            }
        }

        public static bool limitUserTracking
        {
            get => _limitUserTracking;
            set
            {
                Console.WriteLine(Name + " limitUserTracking " + value);
                _limitUserTracking = value;
            }
        }

        /// <summary>
        /// Nothing is sent, and Ok comes back whatever enabled holds, unlike Unity, which hands the
        /// event to its analytics service.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            Console.WriteLine(Name + " CustomEvent " + customEventName);
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine(Name + " CustomEvent " + customEventName + " {" + string.Join(", ", eventData.Select(p =>
                p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))) + "}");
            return AnalyticsResult.Ok;
        }
    }

    public static class PerformanceReporting
    {
        static bool _enabled = true;

        public static bool enabled
        {
            get => _enabled;
            set
            {
                Console.WriteLine("[Analytics] PerformanceReporting enabled " + value);
                _enabled = value;
            }
        }
    }
}
