/*
 * Unique app flag raised while a full-screen ad is shown.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App] [Unique] public sealed class ShowingAdComponent : IComponent
{
}
