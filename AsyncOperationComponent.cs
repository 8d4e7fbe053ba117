/*
 * App-context component holding a Unity AsyncOperation whose progress and completion
 * LoadSceneAsyncSystem polls.
 */
using Entitas;
using UnityEngine;

[App]
public sealed class AsyncOperationComponent : IComponent {
    public AsyncOperation Value;
}
