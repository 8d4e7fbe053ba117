// Stand-in for Firebase Analytics: FirebaseAnalytics (LogEvent, the event/parameter names used, collection switch), written for this project.
using System;
using System.Globalization;
using System.Linq;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string EventAddToWishlist = "add_to_wishlist";
        public const string EventLogin = "login";
        public const string EventViewItem = "view_item";

        public const string ParameterContent = "content";
        public const string ParameterContentType = "content_type";
        public const string ParameterCurrency = "currency";
        public const string ParameterValue = "value";

        /// <summary>
        /// This stub only prints the flag and does not keep it, so LogEvent calls still print when
        /// collection is off, unlike Firebase, which stops logging events.
        /// </summary>
        public static void SetAnalyticsCollectionEnabled(bool enabled)
        {
            Console.WriteLine("[Firebase] SetAnalyticsCollectionEnabled " + enabled);
        }

        public static void LogEvent(string name)
        {
            Console.WriteLine("[Firebase] LogEvent " + name);
        }

        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            LogEvent(name, new Parameter(parameterName, parameterValue));
        }

        public static void LogEvent(string name, string parameterName, int parameterValue)
        {
            Console.WriteLine("[Firebase] LogEvent " + name + " " + parameterName + "=" +
                              parameterValue.ToString(CultureInfo.InvariantCulture));
        }

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            Console.WriteLine("[Firebase] LogEvent " + name + " " + string.Join(" ", parameters.Select(p => p.ToString())));
        }
    }
}
