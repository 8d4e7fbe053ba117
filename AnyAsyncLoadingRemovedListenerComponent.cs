/*
 * Holds listeners AnyAsyncLoadingRemovedEventSystem calls when an entity loses AsyncLoading.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAsyncLoadingRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAsyncLoadingRemovedListener> value;
}
