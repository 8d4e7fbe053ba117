/*
 * Unique app count of interstitials skipped since the last one shown.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App] [Unique] public sealed class SkippedInterstitialComponent : IComponent
{
    public int Value;
}
