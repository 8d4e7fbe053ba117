/*
 * Flag marking an entity as modal; adding it pushes the entity onto its stack and removing it pops
 * it.
 */
using Entitas;

public sealed class ModalComponent : IComponent {
}
