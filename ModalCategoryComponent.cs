/*
 * Game component naming which modal stack, popup or screen, an entity belongs to.
 */
using Entitas;

public sealed class ModalCategoryComponent : IComponent {
    public ModalCategory Value;
}
