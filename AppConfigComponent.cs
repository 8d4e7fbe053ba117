/*
 * Holds a single IAppConfig reference as this component's only value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AppConfigComponent : IComponent {

    public IAppConfig value;
}
