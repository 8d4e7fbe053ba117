/*
 * Holds listeners AnyContinueWithGdprConsentEventSystem calls with the entity and its
 * ContinueWithGdprConsent value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyContinueWithGdprConsentListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyContinueWithGdprConsentListener> value;
}
