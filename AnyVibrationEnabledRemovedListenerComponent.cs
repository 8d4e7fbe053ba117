/*
 * Holds the IAnyVibrationEnabledRemovedListener callbacks for one app entity, filled by
 * AddAnyVibrationEnabledRemovedListener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyVibrationEnabledRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyVibrationEnabledRemovedListener> value;
}
