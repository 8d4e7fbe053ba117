/*
 * App-context handle to a loaded scene; adding it ends an entity's preloading.
 */
using Entitas;
using UnityEngine.SceneManagement;

[App]
public sealed class SceneComponent : IComponent {
    public Scene Value;
}
