/*
 * Defines the attribute that assigns components to the Input context.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class InputAttribute : ContextAttribute {

    public InputAttribute(): base("Input") {
    }
}
