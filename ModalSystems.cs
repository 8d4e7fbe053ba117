/*
 * Runs the destroy, remove and add modal systems in that order. A destroyed modal is popped in the
 * same frame, and removals happen before new pushes.
 */
using Entitas;

public sealed class ModalSystems : Feature {
    public ModalSystems(Contexts contexts) {
        Add(new RemoveModalWhenDestroyedSystem(contexts));
        Add(new RemoveModalScreenSystem(contexts));
        Add(new RemoveModalPopupSystem(contexts));
        Add(new AddModalScreenSystem(contexts));
        Add(new AddModalPopupSystem(contexts));
    }
}
