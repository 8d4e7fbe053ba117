/// <summary>
/// Root feature running level systems before shooting systems.
/// </summary>
public class GeometryPaintFeatures : Feature {
	public GeometryPaintFeatures(Contexts contexts) {
		Add(new LevelFeature(contexts));
		Add(new ShootFeature(contexts));
	}
}
