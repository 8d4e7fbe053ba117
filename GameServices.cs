/// <summary>
/// Seeds game randomness from the app random source and sets up purchases with one no-ads product.
/// </summary>
public static class GameServices
{
    public static void Initialize(Contexts contexts)
    {
        RandomService.Game = new RandomService(RandomService.App.Int());
        IapService.Instance = new IapService(contexts, new IIapProduct[] { new NoAdsIapProduct() });
    }
}
