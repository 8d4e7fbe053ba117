/// <summary>
/// Groups the two systems that load and save ad user data.
/// </summary>
public sealed class AdsFeature : Feature
{
	public AdsFeature(Contexts contexts)
	{
		Add(new AdsDisabledUserDataSystem(contexts));
		Add(new InterstitialsSeenUserDataSystem(contexts));
	}
}
