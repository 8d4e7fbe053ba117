/// <summary>
/// Input request to start the zero-based level index held in Value.
/// </summary>
[Input]
[global::Entitas.CodeGeneration.Attributes.EventAttribute(global::Entitas.CodeGeneration.Attributes.EventTarget.Any, global::Entitas.CodeGeneration.Attributes.EventType.Added)]
public class StartLevelComponent : global::Entitas.IComponent {

    public int Value;

}
