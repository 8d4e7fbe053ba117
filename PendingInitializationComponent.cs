/*
 * App entities carrying this hold back the all-services-initialized flag; each object value may
 * sit on only one entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App]
public sealed class PendingInitializationComponent : IComponent {
    [PrimaryEntityIndex]
    public object Value;
}
