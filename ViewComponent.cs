/*
 * Component holding an IView reference for its entity.
 */
using Entitas;
using UnityEngine;

public sealed class ViewComponent : IComponent {
    public IView Value;
}
