/*
 * In-round HUD with restart and pause buttons. A gameState listener entity hides it on pause and
 * shows it again on round start or unpause. Link also moves every color selector view into this
 * view's container.
 */
using UnityEngine;

public class GameUiView : UnityView, IAnyPauseListener, IAnyRoundStartedListener, IAnyPauseRemovedListener
{
	[SerializeField] private Transform _colorParent;
	public UiImageButton RestartButton, PauseButton;

	private GameStateEntity _gameStateListener;

	private void Awake()
	{
		RestartButton.AddClickListener(OnRestartButtonClicked);
		PauseButton.AddClickListener(OnPauseClicked);
	}

	public override void Link(Contexts contexts, GameEntity entity)
	{
		base.Link(contexts, entity);
		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddAnyRoundStartedListener(this);
		_gameStateListener.AddAnyPauseListener(this);
		_gameStateListener.AddAnyPauseRemovedListener(this);

		// SetParent keeps world scale by default, so the local scale is reset to 1 after
		// reparenting each selector.
		foreach (var colorSelector in _contexts.game.GetGroup(GameMatcher.ColorSelector))
		{
			var colorSelectorTransform = colorSelector.view.Value.gameObject.transform;
			colorSelectorTransform.SetParent(_colorParent);
			colorSelectorTransform.localScale = Vector3.one;
		}
	}
	
	private void OnRestartButtonClicked(UiImageButton button)
	{
		// The restart waits for the interstitial's callback, then asks for the current level again
		// through an input entity.
		AdService.Instance.ShowInterstitial("RestartLevel", () =>
		{
			_contexts.input.CreateEntity().AddStartLevel(_contexts.game.currentLevel.Value);
		});
	}
	
	private void OnPauseClicked(UiImageButton button)
	{
		// Setting pause fires OnAnyPause, which hides this HUD, while the main menu opens on top.
		_contexts.gameState.isPause = true;
		_contexts.game.CreateGameScreen("MainMenu", true);
	}

	public void OnAnyRoundStarted(GameStateEntity entity)
	{
		gameObject.SetActive(true);
	}

	public void OnAnyPause(GameStateEntity entity)
	{
		gameObject.SetActive(false);
	}

	public void OnAnyPauseRemoved(GameStateEntity entity)
	{
		gameObject.SetActive(true);
	}

	public override void OnDestroyed(GameEntity entity)
	{
		base.OnDestroyed(entity);

		_gameStateListener.Destroy();
	}
}
