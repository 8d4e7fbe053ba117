/*
 * Entitas component with an entity's rotation vector; changes raise events on that same entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class RotationComponent : IComponent {
    public Vector3 Value;
}
