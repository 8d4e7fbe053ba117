/*
 * Entitas component holding a list of ITopModalRemovedListener objects; the generator skips it and
 * gives it no index.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class TopModalRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<ITopModalRemovedListener> value;
}
