/// <summary>
/// Confirmation modal for opting out. Go back only destroys the linked entity, while Confirm
/// records OptOut and opens the GdprRestartGame screen. Listeners are attached and cleared through
/// the screen delegate methods.
/// </summary>
public class GdprOptOutConfirmationScreenView : ModalUiScreen, IUiScreenDelegate
{
    public UiButton GoBackButton;
    public UiButton ConfirmButton;

    public void AddListeners()
    {
        GoBackButton.AddClickListener(button => { _linkedEntity.isDestroyed = true; });
        ConfirmButton.AddClickListener(button =>
        {
            _contexts.app.ReplaceGdpr(GdprConsent.OptOut);
            _contexts.game.CreateGameScreen("GdprRestartGame");
        });
    }

    public void RemoveListeners()
    {
        GoBackButton.RemoveAllClickListeners();
        ConfirmButton.RemoveAllClickListeners();
    }
}
