// Stand-in for UnityEngine (engine core): Application, an Android player, written for this project.
using System;
using System.Globalization;

namespace UnityEngine {
    public static partial class Application {
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static int targetFrameRate { get; set; } = -1;
        public static string persistentDataPath { get; internal set; } = "";
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isEditor => false;
        public static bool isMobilePlatform => true;

        public static string identifier => PlayerSettingsFile.Identifier;
        public static string productName => PlayerSettingsFile.ProductName;
        public static string companyName => PlayerSettingsFile.CompanyName;
        public static string version => PlayerSettingsFile.Version;

        /// <summary>The language of this machine's UI culture, as Unity names it.</summary>
        public static SystemLanguage systemLanguage {
            get {
                var culture = CultureInfo.CurrentUICulture;
                var iso = culture.TwoLetterISOLanguageName;
                if (iso == "zh") {
                    return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK")
                        ? SystemLanguage.ChineseTraditional
                        : SystemLanguage.ChineseSimplified;
                }
                switch (iso) {
                    case "nb":
                    case "nn":
                    case "no":
                        return SystemLanguage.Norwegian;
                    case "sr":
                    case "hr":
                    case "bs":
                        return SystemLanguage.SerboCroatian;
                    case "id":
                    case "in":
                        return SystemLanguage.Indonesian;
                }
                if (culture.Equals(CultureInfo.InvariantCulture)) {
                    return SystemLanguage.Unknown;
                }
                var english = culture.IsNeutralCulture ? culture.EnglishName : culture.Parent.EnglishName;
                return Enum.TryParse(english, out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }

        public static void OpenURL(string url) {
            Console.WriteLine("[Application] OpenURL " + url);
        }

        /// <summary>No advertising id on this device: the callback gets an empty id at once.</summary>
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod) {
            Console.WriteLine("[Application] RequestAdvertisingIdentifierAsync");
            delegateMethod?.Invoke("", false, "");
            return true;
        }

        public static void Quit() {
            Console.WriteLine("[Application] Quit");
        }
    }
}
