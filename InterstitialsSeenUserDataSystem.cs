/*
 * Stores the interstitials-seen count in PlayerPrefs. Initialize loads it with a default of 0, and
 * Execute writes the current value whenever the component is set. Filter skips entities that no
 * longer have the component by the time Execute runs.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class InterstitialsSeenUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem
			{
				private readonly Contexts _contexts;
				private const string Key = "GameKit.Ads.InterstitialsSeen";

				public InterstitialsSeenUserDataSystem(Contexts contexts) : base(contexts.app)
				{
					_contexts = contexts;
				}

				protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
				{
					return context.CreateCollector(AppMatcher.InterstitialsSeen);
				}

				protected override bool Filter(AppEntity entity)
				{
					return entity.hasInterstitialsSeen;
				}

				public void Initialize()
				{
					var value = PlayerPrefs.GetInt(Key, 0);
					_contexts.app.SetInterstitialsSeen(value);
				}

				protected override void Execute(List<AppEntity> entities)
				{
					PlayerPrefs.SetInt(Key, _contexts.app.interstitialsSeen.Value);
				}
			}
