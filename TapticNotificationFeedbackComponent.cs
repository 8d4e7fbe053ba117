/*
 * App request for notification feedback; the generated cleanup destroys its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Cleanup(CleanupMode.DestroyEntity)]
public sealed class TapticNotificationFeedbackComponent : IComponent {

    public NotificationFeedback Value;
}
