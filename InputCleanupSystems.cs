/*
 * Groups the input cleanup systems; it adds only the shoot-input destroyer.
 */
using Entitas;

public sealed class InputCleanupSystems : Feature {
    public InputCleanupSystems(Contexts contexts) {
        Add(new DestroyShootInputSystem(contexts));
    }
}
