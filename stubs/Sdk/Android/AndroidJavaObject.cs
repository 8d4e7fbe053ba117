// Stand-in for the Unity Android bridge: UnityEngine.AndroidJavaObject, written for this project.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Only the Java classes the game names answer: the locale plugin "com.solvivo.gklocale.Locale"
    /// (GetCountry: this machine's region) and "com.unity3d.player.UnityPlayer" (its currentActivity hands
    /// out a vibrator service that has a vibrator and prints each pulse). Any other class or call throws
    /// AndroidJavaException, as it would without that plugin.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        internal const string LocaleClass = "com.solvivo.gklocale.Locale";
        internal const string UnityPlayerClass = "com.unity3d.player.UnityPlayer";
        const string ActivityClass = "android.app.Activity";
        const string VibratorClass = "android.os.Vibrator";

        readonly string _className;

        public AndroidJavaObject(string className, params object[] args)
        {
            if (className != LocaleClass)
            {
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            }

            _className = className;
        }

        // For the objects handed out by other Java objects (the activity, the vibrator).
        internal AndroidJavaObject(string className, bool handedOut)
        {
            _className = className;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            if (_className == ActivityClass && methodName == "getSystemService" && args.Length == 1 &&
                (args[0] as string) == "vibrator" && typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(VibratorClass, true);
            }

            if (_className == VibratorClass && methodName == "hasVibrator" && args.Length == 0 && typeof(T) == typeof(bool))
            {
                return (T)(object)true;
            }

            throw NoSuchMethod(methodName);
        }

        public void Call(string methodName, params object[] args)
        {
            if (_className == VibratorClass && methodName == "vibrate" && (args.Length == 1 || args.Length == 2) &&
                args[0] is long milliseconds)
            {
                var line = "[Vibrator] vibrate " + milliseconds.ToString(CultureInfo.InvariantCulture) + " ms";
                if (args.Length == 2)
                {
                    line += " amplitude " + Convert.ToString(args[1], CultureInfo.InvariantCulture);
                }

                Console.WriteLine(line);
                return;
            }

            throw NoSuchMethod(methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (_className == LocaleClass && methodName == "GetCountry" && args.Length == 0 && typeof(T) == typeof(string))
            {
                var country = MachineCountry();
                Console.WriteLine("[Locale] GetCountry " + country);
                return (T)(object)country;
            }

            throw NoSuchMethod(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (_className == UnityPlayerClass && fieldName == "currentActivity" && typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(ActivityClass, true);
            }

            throw new AndroidJavaException("java.lang.NoSuchFieldError: " + _className + "." + fieldName);
        }

        public void Dispose()
        {
        }

        AndroidJavaException NoSuchMethod(string methodName)
        {
            return new AndroidJavaException("java.lang.NoSuchMethodError: " + _className + "." + methodName);
        }

        /// <summary>
        /// Two-letter region of the current culture ("de-DE" gives "DE"); when the culture names no region
        /// (invariant), the region of LC_ALL or LANG ("de_DE.UTF-8" gives "DE"); else "".
        /// </summary>
        static string MachineCountry()
        {
            var culture = CultureInfo.CurrentCulture;
            if (!culture.IsNeutralCulture && culture.Name.Length > 0)
            {
                try
                {
                    var region = new RegionInfo(culture.Name).TwoLetterISORegionName;
                    if (region.Length == 2)
                    {
                        return region.ToUpperInvariant();
                    }
                }
                catch (ArgumentException)
                {
                }
            }

            foreach (var variable in new[] { "LC_ALL", "LANG" })
            {
                var value = Environment.GetEnvironmentVariable(variable);
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                // language[_TERRITORY][.codeset][@modifier]
                var locale = value.Split('.', '@')[0];
                var underscore = locale.IndexOf('_');
                if (underscore >= 0 && locale.Length - underscore - 1 == 2)
                {
                    return locale.Substring(underscore + 1).ToUpperInvariant();
                }
            }

            return string.Empty;
        }
    }
}
