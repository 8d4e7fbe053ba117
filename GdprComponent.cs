/*
 * Unique app component holding the current GdprConsent, which is saved between sessions.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class GdprComponent : IComponent
{
    public GdprConsent Value;
}
