/*
 * Unity asset holding the inspector-set identifiers and keys for app rating, ads, the Tenjin API
 * key and cross-promotion entries, exposed read-only through IServiceConfig. Each string getter
 * returns its field as stored, so an id left blank in the inspector reaches callers as an empty
 * string.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/ServiceConfig")]
public class ScriptableServiceConfig : ScriptableObject, IServiceConfig
{
    [Header("App Rating"), SerializeField] string _iosAppId;
    [Header("Max Ads"), SerializeField] string _maxSdkKey;
    [SerializeField] BannerPosition _bannerPosition;
    /// <summary>
    /// Ad unit ids are kept per platform and per ad format; the Android and iOS fields are listed
    /// in different orders, but each property reads only its own field.
    /// </summary>
    [SerializeField] string _androidBannerAdUnitId;
    [SerializeField] string _androidInterstitialAdUnitId;
    [SerializeField] string _androidRewardedAdUnitId;
    [SerializeField] string _iosInterstitialAdUnitId;
    [SerializeField] string _iosRewardedAdUnitId;
    [SerializeField] string _iosBannerAdUnitId;
    [Header("Tenjin"), SerializeField] string _tenjinApiKey;
    /// <summary>
    /// XpromoEntries returns this serialized array itself, so a change made through it alters the
    /// loaded asset's array for every later reader.
    /// </summary>
    [Header("Xpromo"), SerializeField] XpromoEntry[] _xpromoEntries;

    public string IosAppId => _iosAppId;
    public string MaxSdkKey => _maxSdkKey;
    public BannerPosition BannerPosition => _bannerPosition;
    public string AndroidBannerAdUnitId => _androidBannerAdUnitId;
    public string AndroidInterstitialAdUnitId => _androidInterstitialAdUnitId;
    public string AndroidRewardedAdUnitId => _androidRewardedAdUnitId;
    public string IosInterstitialAdUnitId => _iosInterstitialAdUnitId;
    public string IosRewardedAdUnitId => _iosRewardedAdUnitId;
    public string IosBannerAdUnitId => _iosBannerAdUnitId;
    public string TenjinApiKey => _tenjinApiKey;
    public XpromoEntry[] XpromoEntries => _xpromoEntries;
}
