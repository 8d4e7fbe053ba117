/*
 * Holds the list of IGameDestroyedListener objects that GameEntity's AddGameDestroyedListener
 * appends to.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class GameDestroyedListenerComponent : IComponent {

    public System.Collections.Generic.List<IGameDestroyedListener> value;
}
