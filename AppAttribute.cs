/*
 * Marks components for the Entitas context named App by passing that name to ContextAttribute.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class AppAttribute : ContextAttribute
{
    public AppAttribute() : base ("App")
    {
    }
}
