/*
 * A non-consumable purchase whose id is the app identifier plus ".noads"; activating it turns on
 * the app-wide ads-disabled flag.
 */
using UnityEngine.Purchasing;

public class NoAdsIapProduct : IIapProduct
{
	public static readonly string ProductId = UnityEngine.Application.identifier + ".noads";
	public string Id => ProductId;

	public ProductType Type => ProductType.NonConsumable;

	public void Activate() => Contexts.sharedInstance.app.areAdsDisabled = true;
}
