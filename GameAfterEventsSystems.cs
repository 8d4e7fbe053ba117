/*
 * An Entitas Feature whose constructor adds no systems.
 */
using Entitas;

public sealed class GameAfterEventsSystems : Feature
{
    public GameAfterEventsSystems(Contexts contexts)
    {

    }
}
