/*
 * Holds the listeners AnyAdsDisabledRemovedEventSystem calls when an app entity loses AdsDisabled.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAdsDisabledRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAdsDisabledRemovedListener> value;
}
