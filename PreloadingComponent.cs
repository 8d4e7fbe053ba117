/*
 * App flag marking scene-load entities that belong to the initial preload.
 */
using Entitas;

[App]
public sealed class PreloadingComponent : IComponent {}
