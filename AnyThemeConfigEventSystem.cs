/*
 * Pushes a config entity's ThemeConfig value to every listener in the config context whenever that
 * component is added. Collected entities pass through Filter at Execute time. The value then goes
 * to each listener held by entities in the AnyThemeConfigListener group.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AnyThemeConfigEventSystem : ReactiveSystem<ConfigEntity> {

    private readonly IGroup<ConfigEntity> _listeners;
    private readonly List<ConfigEntity> _entityBuffer;
    private readonly List<IAnyThemeConfigListener> _listenerBuffer;

    public AnyThemeConfigEventSystem(Contexts contexts) : base(contexts.config) {
        _listeners = contexts.config.GetGroup(ConfigMatcher.AnyThemeConfigListener);
        _entityBuffer = new List<ConfigEntity>();
        _listenerBuffer = new List<IAnyThemeConfigListener>();
    }

    protected override ICollector<ConfigEntity> GetTrigger(IContext<ConfigEntity> context) {
        return context.CreateCollector(ConfigMatcher.ThemeConfig.Added());
    }

    protected override bool Filter(ConfigEntity entity) {
        return entity.hasThemeConfig;
    }

    protected override void Execute(List<ConfigEntity> entities) {
        foreach (var e in entities) {
            // Read once per triggered entity so every listener below gets the same component.
            var component = e.themeConfig;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying keeps the loop stable if a callback adds or removes theme listeners.
                _listenerBuffer.AddRange(listenerEntity.anyThemeConfigListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyThemeConfig(e, component.value);
                }
            }
        }
    }
}
