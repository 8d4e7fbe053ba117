/*
 * Keeps the chosen language in PlayerPrefs: Initialize seeds the unique Language component from
 * the saved value, and each later Language change is written back under the same key.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

public sealed class LanguageUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem
{
	readonly Contexts _contexts;
	const string Key = "GameKit.Localization.Language";
	public LanguageUserDataSystem(Contexts contexts) : base(contexts.app) { _contexts = contexts; }
	protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) { return context.CreateCollector(AppMatcher.Language); }
	protected override bool Filter(AppEntity entity) { return entity.hasLanguage; }
	public void Initialize()
	{
		// With nothing saved, the device language's enum name is used, e.g. SystemLanguage.German
		// gives "German".
		var language = PlayerPrefs.GetString(Key, Application.systemLanguage.ToString());
		_contexts.app.SetLanguage(language);
	}
	protected override void Execute(List<AppEntity> entities)
	{
		PlayerPrefs.SetString(Key, _contexts.app.language.Value);
	}
}
