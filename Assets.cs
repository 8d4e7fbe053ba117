/*
 * Loads Unity Resources assets through a cache per type. Assets keeps one AssetCache for each
 * requested type, and each cache remembers every name it has loaded.
 */
using System;
using System.Collections.Generic;
using DesperateDevs.Logging;
using UnityEngine;

public class AssetCache<T> : IAssetCache where T : UnityEngine.Object
{
    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger("AssetCache");
    readonly Dictionary<string, T> _assets = new Dictionary<string, T>();
    
    public UnityEngine.Object Load(string name)
    {
        T asset;
        // On a miss, the asset is loaded from Resources and the result is stored even when null. A
        // missing asset is then not searched for again, but it still warns on every call.
        if (!_assets.TryGetValue(name, out asset))
        {
            _assets[name] = asset = Resources.Load<T>(name);
        }

        if (asset == null)
        {
            _logger.Warn($"Loaded {name} but was null");
        }
        return asset;
    }
}

public static class Assets
{
    static readonly Dictionary<Type, IAssetCache> _assetCaches = new Dictionary<Type, IAssetCache>();
    
    public static T Load<T>(string name) where T : UnityEngine.Object
    {
        var type = typeof(T);
            
        IAssetCache cache;
        if (!_assetCaches.TryGetValue(type, out cache))
            _assetCaches[type] = cache = new AssetCache<T>();
        
        // The cast holds because the cache stored for typeof(T) is an AssetCache<T>. For example,
        // calling Load<Sprite>("icon") twice creates one Sprite cache and loads from Resources
        // only once.
        return (T) cache.Load(name);
    }
    
    public static T Instantiate<T>(string name) where T : UnityEngine.Object
    {
        return GameObject.Instantiate(Load<T>(name));
    }
    
    public static T Instantiate<T>(string name, Transform parent) where T : UnityEngine.Object
    {
        return GameObject.Instantiate(Load<T>(name), parent);
    }
}
