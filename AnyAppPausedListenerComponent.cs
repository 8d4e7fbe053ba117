/*
 * Holds listeners AnyAppPausedEventSystem calls when AppPaused gets set on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAppPausedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAppPausedListener> value;
}
