/*
 * Base view for modal entities that maps top-modal changes to Show, Resume, Suspend and Hide. Each
 * of these here only toggles the GameObject and invokes its callback.
 */
using System;

public class ModalUnityView : UnityView, ITopModalListener, ITopModalRemovedListener {
    public override void Link(Contexts contexts, GameEntity entity) {
        base.Link(contexts, entity);
        _linkedEntity.AddTopModalListener(this);
        _linkedEntity.AddTopModalRemovedListener(this);
    }

    /// <summary>
    /// Reads the state the stack systems set along with the top flag: Resume after the modal above
    /// was removed, otherwise Show.
    /// </summary>
    public virtual void OnTopModal(GameEntity entity) {
        if (entity.modalState.Value == ModalState.Resume) {
            Resume(null);
        }
        else {
            Show(null);
        }
    }

    /// <summary>
    /// Losing top status while suspended means another modal now covers this one. Otherwise it was
    /// removed, and it is hidden here unless destroyed, since OnDestroyed handles that case.
    /// </summary>
    public virtual void OnTopModalRemoved(GameEntity entity) {
        if (entity.modalState.Value == ModalState.Suspend) {
            Suspend(null);
        }
        else if (!entity.isDestroyed) {
            Hide(null);
        }
    }

    public virtual void Show(Action<ModalUnityView> onComplete) {
        gameObject.SetActive(true);
        onComplete?.Invoke(this);
    }

    public virtual void Hide(Action<ModalUnityView> onComplete) {
        gameObject.SetActive(false);
        onComplete?.Invoke(this);
    }

    public virtual void Suspend(Action<ModalUnityView> onComplete) {
        gameObject.SetActive(false);
        onComplete?.Invoke(this);
    }

    public virtual void Resume(Action<ModalUnityView> onComplete) {
        gameObject.SetActive(true);
        onComplete?.Invoke(this);
    }

    /// <summary>
    /// isPooled is captured before Hide because the cleanup runs in a callback that overriding
    /// views may delay.
    /// </summary>
    public override void OnDestroyed(GameEntity entity) {
        var isPooled = entity.isPooled;
        Hide(view => { Cleanup(isPooled); });
    }
}
