/*
 * Keeps configuration objects on an Entitas entity, one component slot per config interface, with
 * each slot index taken from ConfigComponentsLookup. The Add methods fill a component from
 * CreateComponent and attach it. Entitas rejects an Add when the slot is already filled, so these
 * methods suit one-time setup. The theme config and the theme listener list also have Replace
 * methods, which overwrite a filled slot or fill an empty one. Every reader casts GetComponent,
 * which fails on an empty slot, so check a has-property first where one exists.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Entity type for the config context. Each accessor reads or writes a component slot by its index
/// in ConfigComponentsLookup.
/// </summary>
public sealed class ConfigEntity : Entity {

    /// <summary>
    /// Holds the list of IAnyThemeConfigListener objects. The list object is passed from one
    /// component to the next, as AddAnyThemeConfigListener shows.
    /// </summary>
    public AnyThemeConfigListenerComponent anyThemeConfigListener { get { return (AnyThemeConfigListenerComponent)GetComponent(ConfigComponentsLookup.AnyThemeConfigListener); } }
    public bool hasAnyThemeConfigListener { get { return HasComponent(ConfigComponentsLookup.AnyThemeConfigListener); } }

    /// <summary>
    /// Works whether or not the slot is filled: an empty slot is added, and a filled one is
    /// swapped, with Entitas reporting the replacement to the context's groups.
    /// </summary>
    public void ReplaceAnyThemeConfigListener(List<IAnyThemeConfigListener> newValue) {
        var index = ConfigComponentsLookup.AnyThemeConfigListener;
        // CreateComponent may return a recycled instance from this slot's pool, so value is
        // assigned before the component is attached rather than left as found.
        AnyThemeConfigListenerComponent component = (AnyThemeConfigListenerComponent)CreateComponent(index, typeof(AnyThemeConfigListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Appends to the stored list in place, or to a new list on first use, then replaces the slot
    /// so the change is announced. Example: with listeners A and B stored, adding C leaves the same
    /// list object holding A, B and C inside a freshly created component. The same listener added
    /// twice is kept twice.
    /// </summary>
    public void AddAnyThemeConfigListener(IAnyThemeConfigListener value) {
        var list = hasAnyThemeConfigListener ? anyThemeConfigListener.value : new List<IAnyThemeConfigListener>();
        list.Add(value);
        ReplaceAnyThemeConfigListener(list);
    }

    /// <summary>
    /// AddComponent fails if an app config is already attached, so call this once per entity; every
    /// other Add method in this class follows the same rule.
    /// </summary>
    public void AddAppConfig(IAppConfig newValue) {
        var index = ConfigComponentsLookup.AppConfig;
        AppConfigComponent component = (AppConfigComponent)CreateComponent(index, typeof(AppConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void AddAudioConfig(IAudioConfig newValue) {
        var index = ConfigComponentsLookup.AudioConfig;
        AudioConfigComponent component = (AudioConfigComponent)CreateComponent(index, typeof(AudioConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public GameConfigComponent gameConfig { get { return (GameConfigComponent)GetComponent(ConfigComponentsLookup.GameConfig); } }

    public void AddGameConfig(IGameConfig newValue) {
        var index = ConfigComponentsLookup.GameConfig;
        GameConfigComponent component = (GameConfigComponent)CreateComponent(index, typeof(GameConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public LevelConfigComponent levelConfig { get { return (LevelConfigComponent)GetComponent(ConfigComponentsLookup.LevelConfig); } }

    public void AddLevelConfig(ILevelConfig newValue) {
        var index = ConfigComponentsLookup.LevelConfig;
        LevelConfigComponent component = (LevelConfigComponent)CreateComponent(index, typeof(LevelConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public SceneConfigComponent sceneConfig { get { return (SceneConfigComponent)GetComponent(ConfigComponentsLookup.SceneConfig); } }

    public void AddSceneConfig(ISceneConfig newValue) {
        var index = ConfigComponentsLookup.SceneConfig;
        SceneConfigComponent component = (SceneConfigComponent)CreateComponent(index, typeof(SceneConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public ServiceConfigComponent serviceConfig { get { return (ServiceConfigComponent)GetComponent(ConfigComponentsLookup.ServiceConfig); } }

    public void AddServiceConfig(IServiceConfig newValue) {
        var index = ConfigComponentsLookup.ServiceConfig;
        ServiceConfigComponent component = (ServiceConfigComponent)CreateComponent(index, typeof(ServiceConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public ThemeConfigComponent themeConfig { get { return (ThemeConfigComponent)GetComponent(ConfigComponentsLookup.ThemeConfig); } }
    public bool hasThemeConfig { get { return HasComponent(ConfigComponentsLookup.ThemeConfig); } }

    /// <summary>
    /// Fails when a theme is already present. ReplaceThemeConfig handles both cases, so prefer it
    /// when the theme may change after setup.
    /// </summary>
    public void AddThemeConfig(IThemeConfig newValue) {
        var index = ConfigComponentsLookup.ThemeConfig;
        ThemeConfigComponent component = (ThemeConfigComponent)CreateComponent(index, typeof(ThemeConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceThemeConfig(IThemeConfig newValue) {
        var index = ConfigComponentsLookup.ThemeConfig;
        ThemeConfigComponent component = (ThemeConfigComponent)CreateComponent(index, typeof(ThemeConfigComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public ViewConfigComponent viewConfig { get { return (ViewConfigComponent)GetComponent(ConfigComponentsLookup.ViewConfig); } }

    public void AddViewConfig(IViewConfig newValue) {
        var index = ConfigComponentsLookup.ViewConfig;
        ViewConfigComponent component = (ViewConfigComponent)CreateComponent(index, typeof(ViewConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
}
