/*
 * Unique app component holding a single language string.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class LanguageComponent : IComponent
{
    public string Value;
}
