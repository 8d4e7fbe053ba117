/*
 * Entitas component with an entity's geometry data; changes raise events for that entity and for
 * any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self), Event(EventTarget.Any)]
public sealed class GeometryComponent : IComponent {
    public GeometryData Value;
}
