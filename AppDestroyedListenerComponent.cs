/*
 * Holds the IAppDestroyedListener callbacks attached to one entity as a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AppDestroyedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAppDestroyedListener> value;
}
