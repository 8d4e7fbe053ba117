/*
 * Sets up the game's Entitas systems and flags the game as initialized. The constructor creates
 * the canvas entity and builds both system groups. Initialize must run afterwards to register and
 * initialize them.
 */
using Entitas.Unity;
using UnityEngine;

public class GameController
{
    readonly Contexts _contexts;

    readonly GameSystems _gameSystems;
    readonly GameAfterEventsSystems _gameAfterEventsSystems;

    public GameController(Contexts contexts, IView gameCanvas)
    {
        _contexts = contexts;
        var gameCanvasEntity = contexts.game.CreateEntity();
        gameCanvasEntity.isGameCanvas = true;
        gameCanvasEntity.AddView(gameCanvas);

        _gameSystems = new GameSystems(contexts);
        _gameAfterEventsSystems = new GameAfterEventsSystems(contexts);
    }

    public void Initialize()
    {
        // Registering in the app's barrier lists is what lets the app systems drive these groups.
        _contexts.app.appSystemsViewBarrier.Value.Add(_gameSystems);
        _contexts.app.appSystemsAfterEventsBarrier.Value.Add(_gameAfterEventsSystems);

        _gameSystems.Initialize();
        _gameAfterEventsSystems.Initialize();

        // GameSceneRoot listens for this flag to start the game scene.
        _contexts.app.isGameInitialized = true;
    }

    public void Execute()
    {
    }
}
