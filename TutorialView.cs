/*
 * Fades the tutorial overlay in when a stage is set and out when the stage is removed, activating
 * only the child for the current stage. The listeners sit on a separate game entity, so events
 * reach the view while it is inactive. _hideTween marks a fade-out that has started, so that a new
 * stage arriving during it triggers a fresh fade-in.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;

public class TutorialView : MonoBehaviour, IAnyTutorialStageListener, IAnyTutorialStageRemovedListener
{
    [SerializeField]
    private CanvasGroup _group;
    [SerializeField]
    private GameObject[] _tutorialStages;
    
    private Contexts _contexts;
    private GameEntity _gameListener;
    private Tween _hideTween;
    
    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _gameListener = _contexts.game.CreateEntity();
        _gameListener.AddAnyTutorialStageListener(this);
        _gameListener.AddAnyTutorialStageRemovedListener(this);
        gameObject.SetActive(false);
        // -1 matches no index, so every stage object starts off.
        SetStage(-1);
    }

    private void OnDestroy()
    {
        _gameListener?.Destroy();
    }

    private void Show()
    {
        // A hide still fading out is stopped, so it cannot deactivate the view shown again.
        _hideTween?.Kill();
        _hideTween = null;
        gameObject.SetActive(true);
        _group.alpha = 0;
        _group.DOFade(1, 0.3f);
    }
    
    private void Hide()
    {
        // The view is deactivated only when the fade ends; _hideTween stays set until the next
        // Show clears it.
        _hideTween = _group.DOFade(0, 0.3f).OnComplete(() => gameObject.SetActive(false));
    }

    public void OnAnyTutorialStage(GameEntity entity, int value)
    {
        // Fades in only when hidden or hiding, so a stage change does not reset alpha.
        if (!gameObject.activeInHierarchy || _hideTween != null)
        {
            Show();
        }
        SetStage(value);
    }

    public void OnAnyTutorialStageRemoved(GameEntity entity)
    {
        Hide();
    }

    private void SetStage(int stage)
    {
        for (int i = 0; i < _tutorialStages.Length; i++)
        {
            // A stage outside the array leaves every stage object off.
            _tutorialStages[i].SetActive(i == stage);
        }
    }
}
