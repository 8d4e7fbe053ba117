/*
 * Keeps a bottom UI panel hidden while a geometry animation is pending, the level is complete or
 * failed, or level editor mode is on, and shows it otherwise. Awake registers the view for the set
 * and cleared events of those four flags on a game entity of its own, and OnDestroy destroys that
 * entity. Setting a flag hides the panel, while clearing one re-checks all four flags in
 * UpdateVisible.
 */
using UnityEngine;

public class BottomUiView : MonoBehaviour, IAnyPendingGeometryAnimationListener, IAnyPendingGeometryAnimationRemovedListener, IAnyLevelCompleteListener
    , IAnyLevelCompleteRemovedListener, IAnyLevelFailedListener, IAnyLevelFailedRemovedListener, IAnyLevelEditorModeListener, IAnyLevelEditorModeRemovedListener
{
    private Contexts _contexts;
    private GameStateEntity _gameStateListener;
    private GameEntity _gameListener;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        // The listeners live on this separate entity rather than on the GameObject, so the
        // handlers still run while the panel is inactive, and that is what lets a cleared flag
        // show it again.
        _gameListener = _contexts.game.CreateEntity();
        _gameListener.AddAnyPendingGeometryAnimationListener(this);
        _gameListener.AddAnyPendingGeometryAnimationRemovedListener(this);
        _gameListener.AddAnyLevelCompleteListener(this);
        _gameListener.AddAnyLevelCompleteRemovedListener(this);
        _gameListener.AddAnyLevelFailedListener(this);
        _gameListener.AddAnyLevelFailedRemovedListener(this);
        _gameListener.AddAnyLevelEditorModeListener(this);
        _gameListener.AddAnyLevelEditorModeRemovedListener(this);
        // No listeners are added to this entity; it is only destroyed together with _gameListener
        // in OnDestroy.
        _gameStateListener = _contexts.gameState.CreateEntity();
        
    }

    public void OnDestroy()
    {
        _gameListener?.Destroy();
        _gameStateListener?.Destroy();
    }

    private void UpdateVisible()
    {
        // All four flags are checked because any one of them can still be set: if a level fails
        // during a pending geometry animation, clearing the pending flag leaves isLevelFailed true
        // and the panel stays hidden.
        gameObject.SetActive(!_contexts.game.isPendingGeometryAnimation
            && !_contexts.game.isLevelComplete && !_contexts.game.isLevelFailed
            && !_contexts.game.isLevelEditorMode);
    }

    public void OnAnyPendingGeometryAnimation(GameEntity entity)
    {
        gameObject.SetActive(false);
    }

    public void OnAnyPendingGeometryAnimationRemoved(GameEntity entity)
    {
        UpdateVisible();
    }

    public void OnAnyLevelComplete(GameEntity entity)
    {
        gameObject.SetActive(false);
    }

    public void OnAnyLevelCompleteRemoved(GameEntity entity)
    {
        UpdateVisible();
    }

    public void OnAnyLevelFailed(GameEntity entity)
    {
        gameObject.SetActive(false);
    }

    public void OnAnyLevelFailedRemoved(GameEntity entity)
    {
        UpdateVisible();
    }

    public void OnAnyLevelEditorMode(GameEntity entity)
    {
        // Setting editor mode goes through UpdateVisible, which hides the panel because the flag
        // is now set.
        UpdateVisible();
    }

    public void OnAnyLevelEditorModeRemoved(GameEntity entity)
    {
        UpdateVisible();
    }
}
