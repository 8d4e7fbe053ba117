/*
 * Unique app flag; when set, the startup consent defaults to RequiresUserInput instead of OptIn.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class UserAffectedByGdprComponent : IComponent
{
}
