/*
 * Empty component with no data; only its presence on an entity counts.
 */
using Entitas;

public sealed class PieceColorsComponent : IComponent { }
