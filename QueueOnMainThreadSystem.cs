/*
 * Owns a dispatcher bound to the given main thread and publishes it as the unique app component at
 * initialize. It runs the dispatcher's queued work on every execute.
 */
using System.Threading;
using DesperateDevs.Threading;
using Entitas;

public sealed class QueueOnMainThreadSystem : IInitializeSystem, IExecuteSystem {

    readonly Contexts _contexts;
    readonly Dispatcher _dispatcher;

    public QueueOnMainThreadSystem(Contexts contexts, Thread mainThread) {
        _contexts = contexts;
        _dispatcher = new Dispatcher(mainThread);
    }

    public void Initialize() {
        _contexts.app.SetMainThreadDispatcher(_dispatcher);
    }

    public void Execute() {
        // Queued actions run here, inside the systems' frame loop.
        _dispatcher.Run();
    }
}
