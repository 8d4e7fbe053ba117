/*
 * Bridges the modal stack's view calls to the UiScreen slide animations. Show and Resume run the
 * base step first and report completion after the slide. Hide and Suspend slide first and only
 * then run the base step with the caller's callback. Drag passes the entity's modal state so
 * UiScreen can pick the direction.
 */
using System;
using UnityEngine;
using Entitas.Unity;

[RequireComponent(typeof(UiScreen))]
public class ModalUiScreen : ModalUnityView
{
    UiScreen _uiScreen;
    public UiScreen UiScreen => _uiScreen ?? (_uiScreen = GetComponent<UiScreen>());

    public override void Show(Action<ModalUnityView> onComplete)
    {
        base.Show(null);
        UiScreen.Show((screen) =>
        {
            onComplete?.Invoke(this);
        });
    }

    public override void Hide(Action<ModalUnityView> onComplete)
    {
        UiScreen.Hide((screen) => base.Hide(onComplete));
    }

    public override void Suspend(Action<ModalUnityView> onComplete)
    {
        UiScreen.Suspend((screen) => base.Suspend(onComplete));
    }

    public override void Resume(Action<ModalUnityView> onComplete)
    {
        base.Resume(null);
        UiScreen.Resume((screen) =>
        {
            onComplete?.Invoke(this);
        });
    }

    public void Drag(float x)
    {
        // The modal state chooses the drag target: a suspended screen slides in, any other slides
        // out.
        UiScreen.Drag(x, LinkedEntity.modalState.Value);
    }
}
