/*
 * Unique SceneConfig component in the Config context, holding a start and an end index.
 */
using Entitas.CodeGeneration.Attributes;

[Config]
[Unique]
[ComponentName("SceneConfig")]
[GameKit.ScriptableConfig]
public interface ISceneConfig {
    int StartIndex { get; }
		int EndIndex { get; }
}
