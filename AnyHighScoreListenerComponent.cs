/*
 * Keeps a list of IAnyHighScoreListener objects on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyHighScoreListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyHighScoreListener> value;
}
