/*
 * Stores the ads-disabled flag in PlayerPrefs as 1 or 0. Initialize loads it, defaulting to ads
 * enabled, and Execute rewrites the key whenever the flag is added or removed. Filter accepts
 * every entity so that removals are saved too.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class AdsDisabledUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem
			{
				private readonly Contexts _contexts;
				private const string Key = "GameKit.Ads.AreAdsDisabled";

				public AdsDisabledUserDataSystem(Contexts contexts) : base(contexts.app)
				{
					_contexts = contexts;
				}

				protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
				{
					return context.CreateCollector(AppMatcher.AdsDisabled.AddedOrRemoved());
				}

				protected override bool Filter(AppEntity entity)
				{
					return true;
				}

				public void Initialize()
				{
					var adsDisabled = PlayerPrefs.GetInt(Key, 0) == 1;
					_contexts.app.areAdsDisabled = adsDisabled;
				}

				protected override void Execute(List<AppEntity> entities)
				{
					PlayerPrefs.SetInt(Key, _contexts.app.areAdsDisabled ? 1 : 0);
				}
			}
