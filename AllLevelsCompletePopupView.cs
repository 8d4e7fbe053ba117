/*
 * Modal popup shown after the final level. Its continue button plays an interstitial, then
 * restarts from the first level.
 */
using UnityEngine;

public class AllLevelsCompletePopupView : ModalUiPopup, IUiPopupDelegate
{
    [SerializeField]
    private UiButton _continueButton;

    public void AddListeners()
    {
        _continueButton.AddClickListener(Continue);
    }

    public void RemoveListeners()
    {
        _continueButton.RemoveAllClickListeners();
    }

    private void Continue(UiButton button)
    {
        // The restart request and the popup's removal happen only inside the ad callback.
        AdService.Instance.ShowInterstitial("Continue", () =>
        {
            _contexts.input.CreateEntity().AddStartLevel(0);
            _linkedEntity.isDestroyed = true;
        });
    }
}
