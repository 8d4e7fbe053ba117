/// <summary>
/// Runs language persistence first, then rebuilds Localization whenever Language changes.
/// </summary>
public sealed class LocalizationSystems : Feature
{
	public LocalizationSystems(Contexts contexts)
	{
		Add(new LanguageUserDataSystem(contexts));
		Add(new UpdateLocalizationSystem(contexts));
	}
}
