/// <summary>
/// Types implementing this expose a read-write isDestroyed flag.
/// </summary>
public interface IDestroyedEntity {
    bool isDestroyed { get; set; }
}
