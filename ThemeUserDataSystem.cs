/*
 * Persists the chosen theme id in PlayerPrefs. Initialize reads the stored id, defaulting to
 * "Default", and looks up its theme entity in the app context. That entity's config becomes the
 * unique theme config. Later theme config changes write the id back.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ThemeUserDataSystem : ReactiveSystem<ConfigEntity>, IInitializeSystem {

    readonly Contexts _contexts;
    const string Key = "GameKit.Theme.Id";

    public ThemeUserDataSystem(Contexts contexts) : base(contexts.config) {
        _contexts = contexts;
    }

    protected override ICollector<ConfigEntity> GetTrigger(IContext<ConfigEntity> context) {
        return context.CreateCollector(ConfigMatcher.ThemeConfig);
    }

    protected override bool Filter(ConfigEntity entity) {
        return entity.hasThemeConfig;
    }

    public void Initialize() {
        var themeId             = PlayerPrefs.GetString(Key, "Default");
        // An unknown stored id falls back to the "Default" theme entity, which has to exist for
        // the next line to succeed.
        var themeEntity         = _contexts.app.GetEntityWithTheme(themeId) ?? _contexts.app.GetEntityWithTheme("Default");
        IThemeConfig themeConfig = themeEntity.theme.Value;
        _contexts.config.SetThemeConfig(themeConfig);
    }

    protected override void Execute(List<ConfigEntity> entities) {
        PlayerPrefs.SetString(Key, _contexts.config.theme.Id);
    }
}
