/*
 * Entitas component that holds the IAudioConfig that ConfigContext.SetAudioConfig stores.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AudioConfigComponent : IComponent {

    public IAudioConfig value;
}
