/*
 * Holds a level config; Entitas code generation skips this component's entity API.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class LevelConfigComponent : IComponent {

    public ILevelConfig value;
}
