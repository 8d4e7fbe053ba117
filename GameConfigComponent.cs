/*
 * Component holding a single IGameConfig in its value field; ConfigEntity reads and writes it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class GameConfigComponent : IComponent {

    public IGameConfig value;
}
