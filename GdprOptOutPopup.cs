/*
 * Popup where the player reviews data sharing. Link seeds the switch from the stored consent and
 * remembers that state. Save does nothing when the switch is unchanged, applies OptIn at once with
 * a restart screen, or routes an opt-out through GdprOptOutConfirmationScreen. Delete fetches the
 * advertising identifier asynchronously and opens a prefilled mail draft containing it.
 */
using Entitas;
using System;

public class GdprOptOutPopup : ModalUiPopup, IUiPopupDelegate
{
    public UiSwitch ShareDataSwitch;
    public UiButton DeleteButton;
    public UiButton SaveButton;

    /// <summary>
    /// Switch state at link time, compared on Save to see whether anything changed.
    /// </summary>
    bool _initialShareDataState;

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);

        // Any state other than OptOut, RequiresUserInput included, shows as sharing enabled.
        _initialShareDataState = !(contexts.app.gdpr.Value == GdprConsent.OptOut);
        ShareDataSwitch.SetIsToggled(_initialShareDataState, false);
    }

    public void AddListeners()
    {
        DeleteButton.AddClickListener(button =>
        {
            // CreateEmail runs as the callback once the identifier request completes.
            UnityEngine.Application.RequestAdvertisingIdentifierAsync(CreateEmail);
        });
        SaveButton.AddClickListener(button =>
        {
            // With the switch unchanged, the popup only destroys the linked entity and leaves
            // consent as it was.
            if (ShareDataSwitch.IsToggled == _initialShareDataState)
            {
                _linkedEntity.isDestroyed = true;
                return;
            }

            var context = Contexts.sharedInstance;
            if (ShareDataSwitch.IsToggled)
            {
                context.app.ReplaceGdpr(GdprConsent.OptIn);
                context.game.CreateGameScreen("GdprRestartGame");
            }
            else
            {
                // Turning sharing off is not applied here; only the confirmation screen's Confirm
                // button writes OptOut.
                context.game.CreateGameScreen("GdprOptOutConfirmationScreen");
            }
        });
    }

    public void RemoveListeners()
    {
        DeleteButton.RemoveAllClickListeners();
        SaveButton.RemoveAllClickListeners();
    }

    /// <summary>
    /// Builds the subject and body, escapes them with Uri.EscapeUriString so spaces and line breaks
    /// survive in the mailto URL, and hands the result to Application.OpenURL with the advertising
    /// id embedded in the body.
    /// </summary>
    void CreateEmail(string advertisingId, bool trackingEnabled, string errorMsg)
    {
        string subject = Uri.EscapeUriString("Delete Data Request");
        string body = Uri.EscapeUriString($"Hello Gardedor Team,\n\n" +
                                          $" please delete all my data.\n\n" +
                                          $"IDFA: {advertisingId}\n\n" +
                                          $"Game: {UnityEngine.Application.productName}");
        UnityEngine.Application.OpenURL("mailto:optout@studio.example?subject=" + subject + "&body=" + body);
    }
}
