/// <summary>
/// Unique zero-based index of the level being played. Any-listeners hear when it is added or
/// removed, and CurrentLevelView shows Value + 1.
/// </summary>
[global::Entitas.CodeGeneration.Attributes.EventAttribute(global::Entitas.CodeGeneration.Attributes.EventTarget.Any, global::Entitas.CodeGeneration.Attributes.EventType.Added)]
[global::Entitas.CodeGeneration.Attributes.EventAttribute(global::Entitas.CodeGeneration.Attributes.EventTarget.Any, global::Entitas.CodeGeneration.Attributes.EventType.Removed)]
[global::Entitas.CodeGeneration.Attributes.UniqueAttribute]
public sealed class CurrentLevelComponent : global::Entitas.IComponent {

    public int Value;

}
