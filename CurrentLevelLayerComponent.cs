/// <summary>
/// Unique layer counter of the current level; StartLevelSystem sets it to 1 and LevelCompleteSystem
/// raises it.
/// </summary>
[global::Entitas.CodeGeneration.Attributes.EventAttribute(global::Entitas.CodeGeneration.Attributes.EventTarget.Any, global::Entitas.CodeGeneration.Attributes.EventType.Added)]
[global::Entitas.CodeGeneration.Attributes.UniqueAttribute]
public sealed class CurrentLevelLayerComponent : global::Entitas.IComponent {

    public int Value;

}
