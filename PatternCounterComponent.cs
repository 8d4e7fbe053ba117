/*
 * Holds a PatternCounter; Entitas code generation skips this component's entity API.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class PatternCounterComponent : IComponent {

    public PatternCounter value;
}
