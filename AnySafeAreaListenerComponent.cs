/*
 * Listener list AnySafeAreaEventSystem calls with four int values on each SafeArea change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnySafeAreaListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnySafeAreaListener> value;
}
