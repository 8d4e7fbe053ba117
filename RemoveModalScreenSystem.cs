/*
 * Pops screen entities that lost the Modal flag from the screen stack, sets them to Hide,
 * republishes the stack and resumes the remaining top.
 */
using Entitas;
using System.Collections.Generic;

public sealed class RemoveModalScreenSystem : ReactiveSystem<GameEntity> {
    readonly Contexts _contexts;

    public RemoveModalScreenSystem(Contexts contexts) : base(contexts.game) {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
        context.CreateCollector(GameMatcher.Modal.Removed());

    /// <summary>
    /// The current flag is checked again because an entity collected on removal may have been
    /// flagged modal again since.
    /// </summary>
    protected override bool Filter(GameEntity entity) =>
        !entity.isModal && entity.hasModalCategory && entity.modalCategory.Value == ModalCategory.Screen;

    protected override void Execute(List<GameEntity> entities) {
        var modalStackEntity = _contexts.app.GetEntityWithModalStack(ModalCategory.Screen);
        var modalStack = modalStackEntity.modalStack.Value;

        foreach (var e in entities) {
            e.isTopModal = false;
            e.ReplaceModalState(ModalState.Hide);
            modalStack.Remove(e);
        }

        modalStackEntity.ReplaceModalStack(modalStackEntity.modalStack.Category, modalStack);

        // An empty stack leaves no screen on top, so nothing is resumed.
        if (modalStack.Count != 0) {
            var top = modalStack[modalStack.Count - 1];
            top.isTopModal = true;
            top.ReplaceModalState(ModalState.Resume);
        }
    }
}
