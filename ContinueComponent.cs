/// <summary>
/// One-shot continue flag; Entitas cleanup destroys every entity carrying it.
/// </summary>
[global::Entitas.CodeGeneration.Attributes.CleanupAttribute(global::Entitas.CodeGeneration.Attributes.CleanupMode.DestroyEntity)]
public sealed class ContinueComponent : global::Entitas.IComponent {
}
