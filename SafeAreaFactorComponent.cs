/*
 * Unique app component with the sizes used to scale safe-area insets between screen pixels and
 * canvas units.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[App, Unique]
public sealed class SafeAreaFactorComponent : IComponent {
    public Vector2 BorderScreenSize;
    public Vector2 BorderCanvasSize;
    public Vector2 RequiredCanvasSize;
}
