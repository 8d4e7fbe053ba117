/*
 * Splash screen that tints its logo from the theme, listens for progress and game-initialized
 * events, and destroys its linked entity once the game is initialized.
 */
using System;
using DG.Tweening;
using Entitas;
using Entitas.Unity;
using UnityEngine;

public class SplashScreenView : UnityView, IAnyProgressListener, IAnyGameInitializedListener
{
	public UiImage Logo;

	private IGroup<AppEntity> _progress;
	private AppEntity _appListener;

	public override void Link(Contexts contexts, GameEntity entity)
	{
		base.Link(contexts, entity);

		_progress = contexts.app.GetGroup(AppMatcher.Progress);
		
		_appListener = contexts.app.CreateEntity();
		_appListener.AddAnyProgressListener(this);
		_appListener.AddAnyGameInitializedListener(this);

		var theme = contexts.config.theme;

		Logo.Color = theme.SplashScreenLogoColor;
	}

	public void OnAnyProgress(AppEntity entity, float value)
	{
		// Averages Progress over every entity in the group; values of 0.2 and 0.6 give 0.4.
		float progress = 0f;

		foreach (var item in _progress)
		{
			progress += item.progress.Value;
		}

		progress /= _progress.count;
	}

	public void OnAnyGameInitialized(AppEntity entity)
	{
		_linkedEntity.isDestroyed = true;
	}

	public override void OnDestroyed(GameEntity entity)
	{
		base.OnDestroyed(entity);

		_appListener.Destroy();
	}
}
