/*
 * Holds the IAnyThemeConfigListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyThemeConfigListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyThemeConfigListener> value;
}
