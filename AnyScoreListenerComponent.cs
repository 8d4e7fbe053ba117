/*
 * Holds the IAnyScoreListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyScoreListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyScoreListener> value;
}
