/*
 * Component holding a single string value, with no context or index attributes.
 */
using Entitas;

public sealed class AssetComponent : IComponent {
    public string Value;
}
