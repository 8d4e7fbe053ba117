/*
 * Unique app-context component holding the messaging token string, so at most one entity carries
 * it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class FirebaseMessagingTokenComponent : IComponent
{
    public string Value;
}
