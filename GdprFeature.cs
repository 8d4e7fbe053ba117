/*
 * Groups the GDPR systems, which initialize and execute in the order added, with storage first.
 */
using Entitas;

public sealed class GdprFeature : Feature
{
    public GdprFeature(Contexts contexts)
    {
        Add(new GdprUserDataSystem(contexts));
        Add(new ContinueWithGdprConsentSystem(contexts));
    }
}
