/*
 * Holds the IAnyVibrationEnabledListener callbacks for one app entity, filled by
 * AddAnyVibrationEnabledListener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyVibrationEnabledListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyVibrationEnabledListener> value;
}
