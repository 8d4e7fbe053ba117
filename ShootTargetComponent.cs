using Entitas;
using DesperateDevs.Utils;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Unique. Its event starts the piece's flight toward Position, given in View's local space.
/// </summary>
[Unique, Event(EventTarget.Any)]
public sealed class ShootTargetComponent : IComponent {
    public Vector3 Position;
    public IView View;
}
