using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Unique app-wide reference to the camera view for other systems.
/// </summary>
[App, Unique]
public sealed class MainCameraComponent : IComponent
{
    public MainCameraView Value;
}
