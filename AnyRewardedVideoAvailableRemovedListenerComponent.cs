/*
 * Listener list read by AnyRewardedVideoAvailableRemovedEventSystem when an app entity loses the
 * RewardedVideoAvailable flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRewardedVideoAvailableRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyRewardedVideoAvailableRemovedListener> value;
}
