/*
 * App request for impact feedback; the generated cleanup destroys its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Cleanup(CleanupMode.DestroyEntity)]
public sealed class TapticImpactFeedbackComponent : IComponent {

    public ImpactFeedback Value;
}
