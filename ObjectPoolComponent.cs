/*
 * Holds a pool of IView objects under an id that is unique across entities, found through a
 * primary entity index.
 */
using DesperateDevs.Utils;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

public sealed class ObjectPoolComponent : IComponent {
    [PrimaryEntityIndex]
    public string Id;

    public ObjectPool<IView> Value;
}
