/*
 * Ties a modal view's lifecycle to the UiPopup on the same object. Show and Resume run the base
 * step first and report completion only after the popup animates in. Hide and Suspend animate the
 * popup out first, then hand the caller's callback to the base step.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ModalUiPopup : ModalUnityView
{
    UiPopup _uiPopup;
    public UiPopup UiPopup => _uiPopup ?? (_uiPopup = GetComponent<UiPopup>());

    public override void Show(Action<ModalUnityView> onComplete)
    {
        base.Show(null);
        
        UiPopup.Show(popup =>
        {
            onComplete?.Invoke(this);
        });
    }

    public override void Hide(Action<ModalUnityView> onComplete)
    {
        UiPopup.Hide(popup =>
        {
            base.Hide(onComplete);
        });
    }

    public override void Suspend(Action<ModalUnityView> onComplete)
    {
        UiPopup.Suspend(popup =>
        {
            base.Suspend(onComplete);
        });
    }

    public override void Resume(Action<ModalUnityView> onComplete)
    {
        base.Resume(null);

        UiPopup.Resume(popup =>
        {
            onComplete?.Invoke(this);
        });
    }
}
