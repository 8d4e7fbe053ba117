/*
 * Holds listeners AnyCurrentLevelEventSystem calls with each entity's CurrentLevel value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCurrentLevelListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyCurrentLevelListener> value;
}
