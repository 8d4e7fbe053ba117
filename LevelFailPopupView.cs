/*
 * Fail popup that offers a continue paid for by a rewarded video, or a restart shown after an
 * interstitial. Link fills the message with the configured number of extra shots. Continue falls
 * back to Restart whenever the video does not succeed. Each path ends by marking the popup's
 * linked entity destroyed.
 */
using UnityEngine;
using TMPro;
using DG.Tweening;

public class LevelFailPopupView : ModalUiPopup, IUiPopupDelegate
{
    [SerializeField]
    private UiButton _continueButton;
    [SerializeField]
    private UiButton _restartButton;
    [SerializeField]
    private TextMeshProUGUI _failedText;

    public void AddListeners()
    {
        _continueButton.AddClickListener(Continue);
        _restartButton.AddClickListener(Restart);
    }

    public void RemoveListeners()
    {
        _continueButton.RemoveAllClickListeners();
        _restartButton.RemoveAllClickListeners();
    }

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);

        // The number of extra shots is passed as a string into the localized fail text.
        _failedText.text = _contexts.app.localization.value.LevelFailText(_contexts.config.game.ContinueExtraShots.ToString());
    }

    private void Continue(UiButton button = null)
    {
        TrackingService.Instance.TrackContinueLevel(_contexts.game.currentLevel.Value);
        AdService.Instance.ShowRewardedVideo("Continue",
            (success) =>
            {
                // A video that did not succeed leads to a restart instead of granting the
                // continue.
                if (!success)
                {
                    Restart();
                    return;
                }

                // Continuing only creates a flag entity for other systems to react to.
                _contexts.game.CreateEntity().isContinue = true;
                _linkedEntity.isDestroyed = true;
            },
            () =>
            {
                // The second callback also restarts, just like the unsuccessful case.
                Restart();
            });
    }

    private void Restart(UiButton button = null)
    {
        TrackingService.Instance.TrackRetryLevel(_contexts.game.currentLevel.Value);
        AdService.Instance.ShowInterstitial("RestartLevel", () =>
        {
            // The restart happens only inside the interstitial callback, by requesting the current
            // level again through an input entity.
            _contexts.input.CreateEntity().AddStartLevel(_contexts.game.currentLevel.Value);
            _linkedEntity.isDestroyed = true;
        });
    }
}
