/*
 * Unique app-context holder for the dispatcher that QueueOnMainThreadSystem creates and runs each
 * frame.
 */
using DesperateDevs.Threading;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class MainThreadDispatcherComponent : IComponent {

    public Dispatcher Value;
}
