/*
 * Game component holding a modal's current state, set by the add and remove stack systems.
 */
using Entitas;

public sealed class ModalStateComponent : IComponent {
    public ModalState Value;
}
