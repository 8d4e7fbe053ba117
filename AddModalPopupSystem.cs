/*
 * Pushes popup-category entities onto the popup stack when they gain the Modal flag. Initialize
 * creates the stack entity that Execute later looks up by category, so it must run first. Each
 * Execute suspends the previous top, appends the new entities in creation order, shows only the
 * last one and republishes the stack.
 */
using Entitas;
using System.Collections.Generic;
using System.Linq;

public sealed class AddModalPopupSystem : ReactiveSystem<GameEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public AddModalPopupSystem(Contexts contexts) : base(contexts.game) {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
        context.CreateCollector(GameMatcher.Modal);

    protected override bool Filter(GameEntity entity) =>
        entity.isModal && entity.hasModalCategory && entity.modalCategory.Value == ModalCategory.Popup;

    public void Initialize() =>
        _contexts.app.CreateEntity().AddModalStack(ModalCategory.Popup, new List<GameEntity>());

    protected override void Execute(List<GameEntity> entities) {
        var modalStackEntity = _contexts.app.GetEntityWithModalStack(ModalCategory.Popup);
        var modalStack = modalStackEntity.modalStack.Value;

        if (modalStack.Count != 0) {
            var topModal = modalStack[modalStack.Count - 1];
            topModal.isTopModal = false;
            topModal.ReplaceModalState(ModalState.Suspend);
        }

        // Ordering by creationIndex keeps the push order stable when several popups are flagged in
        // the same frame.
        var entitiesInCreationOrder = entities.OrderBy(e => e.creationIndex).ToArray();

        modalStack.AddRange(entitiesInCreationOrder);

        // Every earlier entry in the batch is marked Suspend, even though it was never shown.
        for (var i = 0; i < entitiesInCreationOrder.Length - 1; i++) {
            entitiesInCreationOrder[i].ReplaceModalState(ModalState.Suspend);
        }

        var last = entitiesInCreationOrder[entitiesInCreationOrder.Length - 1];
        last.isTopModal = true;
        last.ReplaceModalState(ModalState.Show);

        // Replacing with the same list instance raises the stack's change event, which changing
        // the list alone does not do.
        modalStackEntity.ReplaceModalStack(modalStackEntity.modalStack.Category, modalStack);
    }
}
