/*
 * Component holding a single IView reference.
 */
using Entitas;
using UnityEngine;

public sealed class ParentComponent : IComponent {
    public IView Value;
}
