/*
 * Unique component holding the position and view a shot piece landed on, with an Any event on add.
 */
using Entitas;
using DesperateDevs.Utils;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Unique, Event(EventTarget.Any)]
public sealed class HitComponent : IComponent {
    public Vector3 Position;
    public IView View;
}
