/*
 * Holds listeners AnyAsyncLoadingEventSystem calls when AsyncLoading is set on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAsyncLoadingListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAsyncLoadingListener> value;
}
