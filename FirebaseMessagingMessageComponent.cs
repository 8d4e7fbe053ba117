/*
 * Carries a FirebaseMessage on an app entity, and the whole entity is destroyed at cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Firebase.Messaging;

[App,  Cleanup(CleanupMode.DestroyEntity)]
public sealed class FirebaseMessagingMessageComponent : IComponent
{
    public FirebaseMessage Value;
}
