/// <summary>
/// Unique flag that BlockInputSystem keeps equal to PendingGeometryAnimation.
/// </summary>
[global::Entitas.CodeGeneration.Attributes.UniqueAttribute]
public sealed class InputBlockedComponent : global::Entitas.IComponent {
}
