/// <summary>
/// Unique layer count per level; StartLevelSystem sets it to 3, and finishing that layer completes
/// the level.
/// </summary>
[global::Entitas.CodeGeneration.Attributes.EventAttribute(global::Entitas.CodeGeneration.Attributes.EventTarget.Any, global::Entitas.CodeGeneration.Attributes.EventType.Added)]
[global::Entitas.CodeGeneration.Attributes.UniqueAttribute]
public sealed class LevelLayersComponent : global::Entitas.IComponent {

    public int Value;

}
