/*
 * Pushes screen-category entities onto the screen stack when they gain the Modal flag, mirroring
 * the popup system with a separate stack. Initialize creates the stack entity that Execute later
 * looks up by category, so it must run first. Each Execute suspends the old top, appends the
 * batch, shows the newest entry and republishes the stack.
 */
using Entitas;
using System.Collections.Generic;
using System.Linq;

public sealed class AddModalScreenSystem : ReactiveSystem<GameEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public AddModalScreenSystem(Contexts contexts) : base(contexts.game) {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
        context.CreateCollector(GameMatcher.Modal);

    protected override bool Filter(GameEntity entity) =>
        entity.isModal && entity.hasModalCategory && entity.modalCategory.Value == ModalCategory.Screen;

    public void Initialize() =>
        _contexts.app.CreateEntity().AddModalStack(ModalCategory.Screen, new List<GameEntity>());

    protected override void Execute(List<GameEntity> entities) {
        var modalStackEntity = _contexts.app.GetEntityWithModalStack(ModalCategory.Screen);
        var modalStack = modalStackEntity.modalStack.Value;

        if (modalStack.Count != 0) {
            var topModal = modalStack[modalStack.Count - 1];
            topModal.isTopModal = false;
            topModal.ReplaceModalState(ModalState.Suspend);
        }

        // Sorting by creationIndex makes the last element the most recently created screen, and
        // only that one is shown.
        var entitiesInCreationOrder = entities.OrderBy(e => e.creationIndex).ToArray();

        modalStack.AddRange(entitiesInCreationOrder);

        // Stops one short of the end, so each pushed entry except the final one is set to Suspend.
        for (var i = 0; i < entitiesInCreationOrder.Length - 1; i++) {
            entitiesInCreationOrder[i].ReplaceModalState(ModalState.Suspend);
        }

        var last = entitiesInCreationOrder[entitiesInCreationOrder.Length - 1];
        last.isTopModal = true;
        last.ReplaceModalState(ModalState.Show);

        // The Replace call with the same category and list fires the stack's Any event for
        // listeners.
        modalStackEntity.ReplaceModalStack(modalStackEntity.modalStack.Category, modalStack);
    }
}
