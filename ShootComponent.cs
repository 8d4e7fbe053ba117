/*
 * Input-context shot request with a position and view; its entity is destroyed in the cleanup
 * phase.
 */
using Entitas;
using DesperateDevs.Utils;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Input, Cleanup(CleanupMode.DestroyEntity)]
public sealed class ShootComponent : IComponent {
    public Vector3 Position;
    public IView View;
}
