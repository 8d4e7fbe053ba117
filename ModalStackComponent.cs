/*
 * App component holding one ordered modal list per category, last entry on top, indexed by
 * Category.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

[App]
[Event(EventTarget.Any)]
public sealed class ModalStackComponent : IComponent {
    [PrimaryEntityIndex]
    public ModalCategory Category;

    public List<GameEntity> Value;
}
