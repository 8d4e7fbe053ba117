/// <summary>
/// Unique flag that LevelFailedSystem sets when shots run out; ContinueSystem and StartLevelSystem
/// clear it. Any-listeners hear both add and remove.
/// </summary>
[global::Entitas.CodeGeneration.Attributes.EventAttribute(global::Entitas.CodeGeneration.Attributes.EventTarget.Any, global::Entitas.CodeGeneration.Attributes.EventType.Added)]
[global::Entitas.CodeGeneration.Attributes.EventAttribute(global::Entitas.CodeGeneration.Attributes.EventTarget.Any, global::Entitas.CodeGeneration.Attributes.EventType.Removed)]
[global::Entitas.CodeGeneration.Attributes.UniqueAttribute]
public sealed class LevelFailedComponent : global::Entitas.IComponent {
}
