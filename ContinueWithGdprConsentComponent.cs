/*
 * Unique app value saying whether to proceed once a GDPR consent is decided; changes raise Any
 * events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any)]
public sealed class ContinueWithGdprConsentComponent : IComponent
{
    public bool Value;
}
