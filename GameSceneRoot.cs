/*
 * Activates the game scene once the game is initialized, building the game canvas view and asking
 * input to start the highest saved level.
 */
using Entitas.Unity;

public class GameSceneRoot : SceneRootBehaviour, IAnyGameInitializedListener
{
    Contexts _contexts;

    protected override void Awake()
    {
        base.Awake();

        _contexts = Contexts.sharedInstance;
        // Registering this listener on an app entity is how the initialized event reaches
        // OnAnyGameInitialized.
        _contexts.app.CreateEntity().AddAnyGameInitializedListener(this);
    }

    #region IAnyGameInitializedListener implementation
    public void OnAnyGameInitialized(AppEntity entity)
    {
        gameObject.SetActive(true);
        _contexts.game.CreateGameCanvasView("GameUi", true);
        _contexts.input.CreateEntity().AddStartLevel(SavegameService.Instance.HighestLevel);
    }
    #endregion
}
