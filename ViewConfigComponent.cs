/*
 * Entitas component holding an IViewConfig; the generator skips it and gives it no index.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class ViewConfigComponent : IComponent {

    public IViewConfig value;
}
