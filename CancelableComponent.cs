/*
 * Flag component for app entities; it carries no data, only its presence counts.
 */
using Entitas;

[App]
public sealed class CancelableComponent : IComponent
{
    
}
