/*
 * Turns a horizontal drag on this area into an interactive back gesture for the modal screen that
 * contains it. OnBeginDrag records the start point and, when the screen can go back, reactivates
 * the screen below it on the screen modal stack. OnDrag turns finger travel into a 0..1 fraction
 * that scrubs both screens. OnEndDrag either marks the top screen destroyed or slides both screens
 * back. _previousUiScreen carries the lower screen from the start of one gesture to its end.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Entitas;
using Entitas.Unity;

public class BackAreaView : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    Contexts _contexts;

    ModalUiScreen _modalUiScreen;

    Vector2 _startPosition;

    void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _modalUiScreen = GetComponentInParent<ModalUiScreen>();

        // Default is an all-zero colour, so the area is fully transparent.
        GetComponent<UiImage>().Color = default;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        _startPosition = eventData.position;

        if (_modalUiScreen.UiScreen.CanUndo)
        {
            var stack = _contexts.app.GetEntityWithModalStack(ModalCategory.Screen).modalStack.Value;
            if (stack.Count > 1)
            {
                // The entry second from the top is the screen suspended under this one; it is made
                // active so it shows while the top screen is dragged aside.
                _previousUiScreen = stack[stack.Count - 2].view.Value.gameObject.GetComponent<ModalUiScreen>();
                _previousUiScreen.gameObject.SetActive(true);
            }
            else
            {
                _previousUiScreen = null;
            }
        }
    }

    ModalUiScreen _previousUiScreen;

    public void OnDrag(PointerEventData eventData)
    {
        if (_modalUiScreen.UiScreen.CanUndo)
        {
            // Travel is a fraction of the reference width, clamped at 0 so a leftward drag does
            // nothing: start 100, now 370, width 1080 gives 0.25.
            var x = Math.Max(0, (eventData.position.x - _startPosition.x) / _contexts.config.game.ReferenceResolution.x);
            _modalUiScreen.Drag(x);
            _previousUiScreen?.Drag(x);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (_modalUiScreen.UiScreen.CanUndo)
        {
            // No motion in the final event, so the release point decides: at or past half the
            // reference width closes the screen, otherwise it slides back.
            if (eventData.delta.x == 0)
            {
                if ((eventData.position.x / _contexts.config.game.ReferenceResolution.x) >= 0.5f)
                {
                    DestroyCurrentScreen();
                    return;
                }

                SnapBackToCurrentScreen();
                return;
            }
            else if (eventData.delta.x > 0)
            {
                DestroyCurrentScreen();
                return;
            }

            SnapBackToCurrentScreen();
        }
    }

    void DestroyCurrentScreen()
    {
        _modalUiScreen.LinkedEntity.isDestroyed = true;
    }

    void SnapBackToCurrentScreen()
    {
        // Resume and Suspend both kill the running drag tweens and animate each screen to its
        // resting anchors.
        _modalUiScreen.Resume(null);
        _previousUiScreen?.Suspend(null);
    }
}
