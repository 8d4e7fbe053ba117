/*
 * App-context build index of the scene an entity loads, used to fetch the scene once loading is
 * done.
 */
using Entitas;

[App]
public sealed class SceneBuildIndexComponent : IComponent {
    public int Value;
}
