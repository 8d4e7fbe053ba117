/// <summary>
/// Modal restart screen that, when linked, adds its empty BlockUndo method to the app's undoActions
/// list.
/// </summary>
public class GdprRestartGameView : ModalUiScreen
{
    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);

        contexts.app.undoActions.Value.Add(BlockUndo);
    }

    void BlockUndo()
    {
    }
}
