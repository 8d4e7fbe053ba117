/*
 * Listener list read by AnyRewardedVideoAvailableEventSystem when an app entity gains the flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRewardedVideoAvailableListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyRewardedVideoAvailableListener> value;
}
