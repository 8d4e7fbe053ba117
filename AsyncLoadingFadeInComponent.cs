/*
 * App flag with no data and not unique, so several entities may carry it.
 */
using Entitas;

[App]
public sealed class AsyncLoadingFadeInComponent : IComponent
{
}
