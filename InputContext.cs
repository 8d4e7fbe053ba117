/*
 * Builds the Entitas context for input entities, sized and labeled from the generated input
 * component lookup tables.
 */
using Entitas;

public sealed class InputContext : Context<InputEntity> {

    /// <summary>
    /// Entity creation indices start at 0, and each new entity gets a SafeAERC reference counter.
    /// </summary>
    public InputContext()
        : base(
            InputComponentsLookup.TotalComponents,
            0,
            new ContextInfo(
                "Input",
                InputComponentsLookup.componentNames,
                InputComponentsLookup.componentTypes
            ),
            entity => new SafeAERC(entity),
            () => new InputEntity()
        ) {
    }
}
