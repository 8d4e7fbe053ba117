/*
 * Holds listeners AnyAllScenesPreloadedEventSystem calls when AllScenesPreloaded is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAllScenesPreloadedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAllScenesPreloadedListener> value;
}
