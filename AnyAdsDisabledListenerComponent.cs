/*
 * Holds the listeners that AnyAdsDisabledEventSystem calls when AdsDisabled gets set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAdsDisabledListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyAdsDisabledListener> value;
}
