/// <summary>
/// Level systems run in this order: start, complete, fail, then continue.
/// </summary>
public class LevelFeature : Feature {
	public LevelFeature(Contexts contexts) {
		Add(new StartLevelSystem(contexts));
		Add(new LevelCompleteSystem(contexts));
		Add(new LevelFailedSystem(contexts));
		Add(new ContinueSystem(contexts));
	}
}
