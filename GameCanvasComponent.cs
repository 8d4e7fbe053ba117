/*
 * A marker component with no data; [Unique] allows at most one entity in its context to carry it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique]
public sealed class GameCanvasComponent : IComponent
{}
