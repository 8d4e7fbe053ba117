/*
 * Holds listeners AnyCurrentLevelRemovedEventSystem calls when an entity loses its CurrentLevel.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCurrentLevelRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyCurrentLevelRemovedListener> value;
}
