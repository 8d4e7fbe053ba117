/// <summary>
/// Bundles five App-context destroy systems into one Feature, which runs them in the order they are
/// added here.
/// </summary>
public sealed class AppCleanupSystems : Feature
{
    public AppCleanupSystems(Contexts contexts)
    {
        Add(new DestroyFirebaseMessagingMessageAppSystem(contexts));
        Add(new DestroyDestroyedAppSystem(contexts));
        Add(new DestroyTapticImpactFeedbackAppSystem(contexts));
        Add(new DestroyTapticNotificationFeedbackAppSystem(contexts));
        Add(new DestroyTapticSelectionFeedbackAppSystem(contexts));
    }
}
