/// <summary>
/// Input feature whose only system keeps InputBlocked current.
/// </summary>
public class InputFeature : Feature {
	public InputFeature(Contexts contexts) {
        Add(new BlockInputSystem(contexts));
	}
}
