/*
 * Entitas context that holds configuration objects, one entity per config kind. The constructor
 * takes its component count, names and types from ConfigComponentsLookup, numbers entities from 0,
 * uses SafeAERC and builds ConfigEntity instances. Each kind is found through a group and
 * GetSingleEntity, a Set method refuses a second entity for that kind, and the short getters at
 * the end read the stored config interfaces through those entities.
 */
using Entitas;

public sealed class ConfigContext : Context<ConfigEntity> {

    public ConfigContext()
        : base(
            ConfigComponentsLookup.TotalComponents,
            0,
            new ContextInfo(
                "Config",
                ConfigComponentsLookup.componentNames,
                ConfigComponentsLookup.componentTypes
            ),
            (entity) => new SafeAERC(entity),
            () => new ConfigEntity()
        ) {
    }

    /// <summary>
    /// Only the entity and a has-check are offered for AppConfig; the stored IAppConfig is reached
    /// through the entity.
    /// </summary>
    public ConfigEntity appConfigEntity { get { return GetGroup(ConfigMatcher.AppConfig).GetSingleEntity(); } }
    public bool hasAppConfig { get { return appConfigEntity != null; } }

    /// <summary>
    /// Throws when an AppConfig entity already exists, so each config kind can be set once; e.g.
    /// calling SetAppConfig twice during startup fails on the second call.
    /// </summary>
    public ConfigEntity SetAppConfig(IAppConfig newValue) {
        // hasAppConfig runs the group lookup again, so the check sees entities created by earlier
        // Set calls.
        if (hasAppConfig) {
            throw new EntitasException("Could not set AppConfig!\n" + this + " already has an entity with AppConfigComponent!",
                "You should check if the context already has a appConfigEntity before setting it or use context.ReplaceAppConfig().");
        }
        // A new entity is created for each config kind, so each config lives on its own entity
        // rather than on one shared entity.
        var entity = CreateEntity();
        entity.AddAppConfig(newValue);
        return entity;
    }

    /// <summary>
    /// AudioConfig has the same shape as AppConfig; its entity carries AudioConfigComponent, whose
    /// value is an IAudioConfig.
    /// </summary>
    public ConfigEntity audioConfigEntity { get { return GetGroup(ConfigMatcher.AudioConfig).GetSingleEntity(); } }
    public bool hasAudioConfig { get { return audioConfigEntity != null; } }

    public ConfigEntity SetAudioConfig(IAudioConfig newValue) {
        if (hasAudioConfig) {
            throw new EntitasException("Could not set AudioConfig!\n" + this + " already has an entity with AudioConfigComponent!",
                "You should check if the context already has a audioConfigEntity before setting it or use context.ReplaceAudioConfig().");
        }
        var entity = CreateEntity();
        entity.AddAudioConfig(newValue);
        return entity;
    }

    public ConfigEntity gameConfigEntity { get { return GetGroup(ConfigMatcher.GameConfig).GetSingleEntity(); } }
    /// <summary>
    /// Reads through gameConfigEntity without a null check, so it throws when no GameConfig has
    /// been set; check hasGameConfig first.
    /// </summary>
    public GameConfigComponent gameConfig { get { return gameConfigEntity.gameConfig; } }
    public bool hasGameConfig { get { return gameConfigEntity != null; } }

    public ConfigEntity SetGameConfig(IGameConfig newValue) {
        if (hasGameConfig) {
            throw new EntitasException("Could not set GameConfig!\n" + this + " already has an entity with GameConfigComponent!",
                "You should check if the context already has a gameConfigEntity before setting it or use context.ReplaceGameConfig().");
        }
        var entity = CreateEntity();
        entity.AddGameConfig(newValue);
        return entity;
    }

    public ConfigEntity levelConfigEntity { get { return GetGroup(ConfigMatcher.LevelConfig).GetSingleEntity(); } }
    /// <summary>
    /// Like gameConfig, these component getters assume the entity has been set, and each read goes
    /// through GetSingleEntity again.
    /// </summary>
    public LevelConfigComponent levelConfig { get { return levelConfigEntity.levelConfig; } }
    public bool hasLevelConfig { get { return levelConfigEntity != null; } }

    public ConfigEntity SetLevelConfig(ILevelConfig newValue) {
        if (hasLevelConfig) {
            throw new EntitasException("Could not set LevelConfig!\n" + this + " already has an entity with LevelConfigComponent!",
                "You should check if the context already has a levelConfigEntity before setting it or use context.ReplaceLevelConfig().");
        }
        var entity = CreateEntity();
        entity.AddLevelConfig(newValue);
        return entity;
    }

    /// <summary>
    /// The scene, service and view configs have the same shape as GameConfig: entity, component
    /// getter, has-check and a one-time Set.
    /// </summary>
    public ConfigEntity sceneConfigEntity { get { return GetGroup(ConfigMatcher.SceneConfig).GetSingleEntity(); } }
    public SceneConfigComponent sceneConfig { get { return sceneConfigEntity.sceneConfig; } }
    public bool hasSceneConfig { get { return sceneConfigEntity != null; } }

    public ConfigEntity SetSceneConfig(ISceneConfig newValue) {
        if (hasSceneConfig) {
            throw new EntitasException("Could not set SceneConfig!\n" + this + " already has an entity with SceneConfigComponent!",
                "You should check if the context already has a sceneConfigEntity before setting it or use context.ReplaceSceneConfig().");
        }
        var entity = CreateEntity();
        entity.AddSceneConfig(newValue);
        return entity;
    }

    public ConfigEntity serviceConfigEntity { get { return GetGroup(ConfigMatcher.ServiceConfig).GetSingleEntity(); } }
    public ServiceConfigComponent serviceConfig { get { return serviceConfigEntity.serviceConfig; } }
    public bool hasServiceConfig { get { return serviceConfigEntity != null; } }

    public ConfigEntity SetServiceConfig(IServiceConfig newValue) {
        if (hasServiceConfig) {
            throw new EntitasException("Could not set ServiceConfig!\n" + this + " already has an entity with ServiceConfigComponent!",
                "You should check if the context already has a serviceConfigEntity before setting it or use context.ReplaceServiceConfig().");
        }
        var entity = CreateEntity();
        entity.AddServiceConfig(newValue);
        return entity;
    }

    public ConfigEntity themeConfigEntity { get { return GetGroup(ConfigMatcher.ThemeConfig).GetSingleEntity(); } }
    public ThemeConfigComponent themeConfig { get { return themeConfigEntity.themeConfig; } }
    public bool hasThemeConfig { get { return themeConfigEntity != null; } }

    public ConfigEntity SetThemeConfig(IThemeConfig newValue) {
        if (hasThemeConfig) {
            throw new EntitasException("Could not set ThemeConfig!\n" + this + " already has an entity with ThemeConfigComponent!",
                "You should check if the context already has a themeConfigEntity before setting it or use context.ReplaceThemeConfig().");
        }
        var entity = CreateEntity();
        entity.AddThemeConfig(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the theme entity through SetThemeConfig when none exists and otherwise replaces the
    /// component on the existing entity, so it never hits the duplicate check.
    /// </summary>
    public void ReplaceThemeConfig(IThemeConfig newValue) {
        var entity = themeConfigEntity;
        if (entity == null) {
            entity = SetThemeConfig(newValue);
        } else {
            // Replacing keeps the same entity, so anything holding themeConfigEntity still points
            // at the current theme.
            entity.ReplaceThemeConfig(newValue);
        }
    }

    public ConfigEntity viewConfigEntity { get { return GetGroup(ConfigMatcher.ViewConfig).GetSingleEntity(); } }
    public ViewConfigComponent viewConfig { get { return viewConfigEntity.viewConfig; } }
    public bool hasViewConfig { get { return viewConfigEntity != null; } }

    public ConfigEntity SetViewConfig(IViewConfig newValue) {
        if (hasViewConfig) {
            throw new EntitasException("Could not set ViewConfig!\n" + this + " already has an entity with ViewConfigComponent!",
                "You should check if the context already has a viewConfigEntity before setting it or use context.ReplaceViewConfig().");
        }
        var entity = CreateEntity();
        entity.AddViewConfig(newValue);
        return entity;
    }

    /// <summary>
    /// Shorthand chains: e.g. game reads gameConfigEntity, then its GameConfig component, then
    /// value; a missing entity anywhere in the chain throws instead of returning null.
    /// </summary>
    public IGameConfig game { get { return gameConfig.value; } }
    public ILevelConfig level { get { return levelConfig.value; } }
    public ISceneConfig scene { get { return sceneConfig.value; } }
    public IServiceConfig service { get { return serviceConfig.value; } }
    /// <summary>
    /// theme returns whatever the latest ReplaceThemeConfig stored, because it reads the entity
    /// again on every call instead of caching.
    /// </summary>
    public IThemeConfig theme { get { return themeConfig.value; } }
    public IViewConfig view { get { return viewConfig.value; } }
}
