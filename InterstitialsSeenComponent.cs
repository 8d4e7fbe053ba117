/*
 * Unique app counter of interstitials seen, stored by InterstitialsSeenUserDataSystem.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App] [Unique] public sealed class InterstitialsSeenComponent : IComponent
{
    public int Value;
}
