/*
 * Holds a Localization object; Entitas code generation skips this component's entity API.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class LocalizationComponent : IComponent {

    public Localization value;
}
