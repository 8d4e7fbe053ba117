/*
 * Pops popup entities that lost the Modal flag from the popup stack, marking each hidden and not
 * on top. It then republishes the stack and resumes whatever is left on top.
 */
using Entitas;
using System.Collections.Generic;

public sealed class RemoveModalPopupSystem : ReactiveSystem<GameEntity> {
    readonly Contexts _contexts;

    public RemoveModalPopupSystem(Contexts contexts) : base(contexts.game) {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
        context.CreateCollector(GameMatcher.Modal.Removed());

    /// <summary>
    /// Checking !isModal skips entities whose flag was added back before this system ran.
    /// </summary>
    protected override bool Filter(GameEntity entity) =>
        !entity.isModal && entity.hasModalCategory && entity.modalCategory.Value == ModalCategory.Popup;

    protected override void Execute(List<GameEntity> entities) {
        var modalStackEntity = _contexts.app.GetEntityWithModalStack(ModalCategory.Popup);
        var modalStack = modalStackEntity.modalStack.Value;

        foreach (var e in entities) {
            e.isTopModal = false;
            e.ReplaceModalState(ModalState.Hide);
            modalStack.Remove(e);
        }

        modalStackEntity.ReplaceModalStack(modalStackEntity.modalStack.Category, modalStack);

        // The top is resumed even when it did not change. For example, removing A from [A, B] sets
        // B from Show to Resume.
        if (modalStack.Count != 0) {
            var top = modalStack[modalStack.Count - 1];
            top.isTopModal = true;
            top.ReplaceModalState(ModalState.Resume);
        }
    }
}
