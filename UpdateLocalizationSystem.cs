/*
 * Rebuilds the unique Localization whenever Language changes, from the "base" text resource plus a
 * resource named after the language.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

public sealed class UpdateLocalizationSystem : ReactiveSystem<AppEntity>
{
	readonly Contexts _contexts;
	public UpdateLocalizationSystem(Contexts contexts) : base(contexts.app) { _contexts = contexts; }
	protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) { return context.CreateCollector(AppMatcher.Language); }
	protected override bool Filter(AppEntity entity) { return entity.hasLanguage; }
	protected override void Execute(List<AppEntity> entities)
	{
		var language = _contexts.app.language.Value;
		// A missing language asset makes ?.text pass null, leaving base text only. For example,
		// "German" needs a TextAsset loadable as Resources/German.
		_contexts.app.ReplaceLocalization(new Localization(Resources.Load<TextAsset>("base").text, Resources.Load<TextAsset>(language)?.text));
	}
}
