/*
 * Entitas component holding a list of ITopModalListener objects; the generator skips it and gives
 * it no index.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class TopModalListenerComponent : IComponent {

    public System.Collections.Generic.List<ITopModalListener> value;
}
