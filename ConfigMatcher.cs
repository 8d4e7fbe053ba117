/*
 * Provides cached matchers that select config entities holding one given component. On first
 * access, each getter builds an AllOf matcher over a single ConfigComponentsLookup index and
 * attaches the component name table so the matcher prints readable names. It then stores the
 * matcher in its static field and returns that same instance on every later call. As a result,
 * callers that build groups from these properties reuse one matcher object per component instead
 * of creating a new one each time.
 */
using Entitas;

public sealed class ConfigMatcher {

    /// <summary>
    /// Each field stays null until its getter first runs. No code in this class clears them, so a
    /// matcher, once built, lives for the rest of the process.
    /// </summary>
    static IMatcher<ConfigEntity> _matcherAnyThemeConfigListener;
    static IMatcher<ConfigEntity> _matcherAppConfig;
    static IMatcher<ConfigEntity> _matcherAudioConfig;
    static IMatcher<ConfigEntity> _matcherGameConfig;
    static IMatcher<ConfigEntity> _matcherLevelConfig;
    static IMatcher<ConfigEntity> _matcherSceneConfig;
    static IMatcher<ConfigEntity> _matcherServiceConfig;
    static IMatcher<ConfigEntity> _matcherThemeConfig;
    static IMatcher<ConfigEntity> _matcherViewConfig;

    public static IMatcher<ConfigEntity> AnyThemeConfigListener {
        get {
            if (_matcherAnyThemeConfigListener == null) {
                // The cast to the concrete Matcher type is needed because componentNames is set
                // through it. AllOf with one index matches every entity that has that component,
                // whatever else it holds.
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.AnyThemeConfigListener);
                // Names only change how the matcher describes itself, not which entities it
                // matches.
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherAnyThemeConfigListener = matcher;
            }

            return _matcherAnyThemeConfigListener;
        }
    }

    public static IMatcher<ConfigEntity> AppConfig {
        get {
            if (_matcherAppConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.AppConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherAppConfig = matcher;
            }

            return _matcherAppConfig;
        }
    }

    public static IMatcher<ConfigEntity> AudioConfig {
        get {
            if (_matcherAudioConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.AudioConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherAudioConfig = matcher;
            }

            return _matcherAudioConfig;
        }
    }

    public static IMatcher<ConfigEntity> GameConfig {
        get {
            if (_matcherGameConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.GameConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherGameConfig = matcher;
            }

            return _matcherGameConfig;
        }
    }

    public static IMatcher<ConfigEntity> LevelConfig {
        get {
            if (_matcherLevelConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.LevelConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherLevelConfig = matcher;
            }

            return _matcherLevelConfig;
        }
    }

    public static IMatcher<ConfigEntity> SceneConfig {
        get {
            if (_matcherSceneConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.SceneConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherSceneConfig = matcher;
            }

            return _matcherSceneConfig;
        }
    }

    public static IMatcher<ConfigEntity> ServiceConfig {
        get {
            if (_matcherServiceConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.ServiceConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherServiceConfig = matcher;
            }

            return _matcherServiceConfig;
        }
    }

    /// <summary>
    /// An entity starts matching as soon as AddThemeConfig or ReplaceThemeConfig attaches the theme
    /// slot.
    /// </summary>
    public static IMatcher<ConfigEntity> ThemeConfig {
        get {
            if (_matcherThemeConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.ThemeConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherThemeConfig = matcher;
            }

            return _matcherThemeConfig;
        }
    }

    /// <summary>
    /// Like the others, this matcher tests a single index; a condition over several components
    /// needs a matcher built from AllOf with more indices.
    /// </summary>
    public static IMatcher<ConfigEntity> ViewConfig {
        get {
            if (_matcherViewConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.ViewConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherViewConfig = matcher;
            }

            return _matcherViewConfig;
        }
    }
}
