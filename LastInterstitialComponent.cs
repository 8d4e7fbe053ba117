/*
 * Unique app time that interstitial pacing counts from, set from UtcNow.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App] [Unique] public sealed class LastInterstitialComponent : IComponent
{
    public System.DateTime Value;
}
