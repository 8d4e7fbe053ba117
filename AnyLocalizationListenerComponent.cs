/*
 * Listener list that AnyLocalizationEventSystem reads and calls on each Localization change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLocalizationListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyLocalizationListener> value;
}
