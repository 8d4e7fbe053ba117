/*
 * Shows the remaining shot count in a text field, both from the Any event and from the current
 * value each time it is enabled.
 */
using UnityEngine;
using TMPro;

public class RemainingShotsUiView : MonoBehaviour, IAnyRemainingShotsListener
{
    [SerializeField]
    private TextMeshProUGUI _remainingShotsText;

    private GameEntity _gameListener;
    private Contexts _contexts;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _gameListener = _contexts.game.CreateEntity();
        _gameListener.AddAnyRemainingShotsListener(this);
    }

    private void OnDestroy()
    {
        _gameListener?.Destroy();
    }

    private void OnEnable()
    {
        if (_contexts.game.hasRemainingShots)
        {
            // Awake has already run, so _contexts is set; the handler reads only the value, so no
            // entity is passed.
            OnAnyRemainingShots(null, _contexts.game.remainingShots.Value);
        }
    }

    public void OnAnyRemainingShots(GameEntity entity, int value)
    {
        _remainingShotsText.text = value.ToString();
    }
}
