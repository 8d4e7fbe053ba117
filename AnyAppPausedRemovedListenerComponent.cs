/*
 * Holds listeners AnyAppPausedRemovedEventSystem calls when an entity loses AppPaused.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAppPausedRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAppPausedRemovedListener> value;
}
