/*
 * Unique flag that marks the piece entity waiting to be shot next.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique]
public sealed class NextPieceComponent : IComponent { }
