/*
 * Unique flag component with no data; only one entity may carry it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique]
public sealed class AppCanvasComponent : IComponent {
}
