/*
 * Unique app reference to the last barrier Feature in AppSystems.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class AppSystemsAfterEventsBarrierComponent : IComponent
{
    public Systems Value;
}
