/*
 * Three-dimensional position whose changes raise an event on the entity itself.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class Position3Component : IComponent {
    public Vector3 Value;
}
