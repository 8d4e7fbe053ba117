/*
 * Unique app reference to the view barrier Feature in AppSystems.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class AppSystemsViewBarrierComponent : IComponent
{
    public Systems Value;
}
