/*
 * Data-less flag; Unique allows at most one entity carrying it per context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique]
public sealed class PendingColorAnimationComponent : IComponent { }
