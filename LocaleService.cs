/*
 * Reads the device country code through an Android Java class and tells whether that code is in a
 * fixed list of countries needing GDPR consent.
 */
using UnityEngine;

public class LocaleService
{
    public static LocaleService Instance;

    static readonly string[] GdprCountryCodes = new string[]
        {
            "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "GR", "HU", "IE", "IT", "LV", "LT", "LU", "MT",
            "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE", "GB"
        };

    private AndroidJavaObject _localeClass;

    AndroidJavaObject LocaleClass
    {
        get
        {
            // Created on first use and cached in _localeClass for later calls.
            return _localeClass ?? (_localeClass = new AndroidJavaObject("com.solvivo.gklocale.Locale"));
        }
    }

    public string CountryCode()
    {
        return _unityCountryCode();
    }

    public bool NeedsGdprConsent(string countryCode)
    {
        // Exact, case-sensitive match, so a code not in the list, including null, gives false.
        return System.Array.IndexOf(GdprCountryCodes, countryCode) != -1;
    }

    string _unityCountryCode()
    {
        // Calls the class's static GetCountry method.
        return LocaleClass.CallStatic<string>("GetCountry");
    }
}
