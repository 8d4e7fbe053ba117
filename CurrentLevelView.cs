/*
 * Label showing the current level as a one-based number. It gets CurrentLevel changes through its
 * own listener entity and also refreshes when enabled.
 */
using UnityEngine;

public class CurrentLevelView : MonoBehaviour, IAnyCurrentLevelListener
{
    [SerializeField]
    private UiLabel _levelText;

    private GameEntity _gameListener;
    private Contexts _contexts;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _gameListener = _contexts.game.CreateEntity();
        _gameListener.AddAnyCurrentLevelListener(this);
    }

    private void OnDestroy()
    {
        // Destroying the listener entity with the view means no event reaches a destroyed view.
        _gameListener?.Destroy();
    }

    private void OnEnable()
    {
        if (_contexts.game.hasCurrentLevel)
        {
            OnAnyCurrentLevel(_contexts.game.currentLevelEntity, _contexts.game.currentLevel.Value);
        }
    }

    public void OnAnyCurrentLevel(GameEntity entity, int value)
    {
        // Example: Value 0 is shown as level 1.
        _levelText.Text = _contexts.app.localization.value.GameMenuLevel((value + 1).ToString());
    }
}
