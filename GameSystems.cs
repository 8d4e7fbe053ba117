/*
 * Groups the game's systems into one Feature in run order: StartRoundSystem, then the paint,
 * colour-pick, tutorial and input features, then game-state event systems, and cleanup systems
 * last.
 */
using Entitas;

public sealed class GameSystems : Feature
{
    public GameSystems(Contexts contexts)
    {
        // Initialize Systems
        Add(new StartRoundSystem(contexts));
        Add(new GeometryPaintFeatures(contexts));
        Add(new ColorPickFeature(contexts));
        Add(new TutorialFeature(contexts));
        Add(new InputFeature(contexts));

        // Events Systems
        Add(new GameStateEventSystems(contexts));

        // Cleanup Systems
        Add(new GameStateCleanupSystems(contexts));
    }
}
