/*
 * Entitas component holding an IServiceConfig; the generator skips it and gives it no index.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class ServiceConfigComponent : IComponent {

    public IServiceConfig value;
}
