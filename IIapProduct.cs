/*
 * In-app purchase product with an id, a Unity Purchasing ProductType and an Activate action.
 */
using UnityEngine.Purchasing;

public interface IIapProduct {
  string Id { get; }
  ProductType Type { get; }

  void Activate();
}
