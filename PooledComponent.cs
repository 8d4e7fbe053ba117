/*
 * Flag component with no data and no context attribute.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class PooledComponent : IComponent { }
