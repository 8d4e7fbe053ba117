/*
 * Defines the attribute that assigns components to the GameState context.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class GameStateAttribute : ContextAttribute {

    public GameStateAttribute(): base("GameState") {
    }
}
