// Stand-in for Entitas 1.x (core): system interfaces, ReactiveSystem, MultiReactiveSystem and Systems, written for this project.
using System.Collections.Generic;

namespace Entitas {

    public interface ISystem {
    }

    public interface IInitializeSystem : ISystem {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem {
        void Execute();
    }

    public interface ICleanupSystem : ISystem {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem {
        void TearDown();
    }

    public interface IReactiveSystem : IExecuteSystem {
        void Activate();
        void Deactivate();
        void Clear();
    }

    /// <summary>
    /// Runs Execute(entities) with the entities its collector gathered since the last run that
    /// pass Filter. The collector is cleared on every run.
    /// </summary>
    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : class, IEntity {

        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context) {
            _collector = GetTrigger(context);
        }

        protected ReactiveSystem(ICollector<TEntity> collector) {
            _collector = collector;
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Activate() {
            _collector.Activate();
        }

        public void Deactivate() {
            _collector.Deactivate();
        }

        public void Clear() {
            _collector.ClearCollectedEntities();
        }

        public void Execute() {
            if (_collector.count == 0) {
                return;
            }
            ReactiveRun.Run(this, _collector.collectedEntities, Filter, _collector.ClearCollectedEntities, Execute, _buffer);
        }

        public override string ToString() {
            return "ReactiveSystem(" + GetType().Name + ")";
        }
    }

    /// <summary>
    /// A reactive system fed by several collectors; an entity gathered by more than one of them is
    /// passed once.
    /// </summary>
    public abstract class MultiReactiveSystem<TEntity, TContexts> : IReactiveSystem
        where TEntity : class, IEntity
        where TContexts : class, IContexts {

        readonly ICollector[] _collectors;
        readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected MultiReactiveSystem(TContexts contexts) {
            _collectors = GetTrigger(contexts);
        }

        protected MultiReactiveSystem(ICollector[] collectors) {
            _collectors = collectors;
        }

        protected abstract ICollector[] GetTrigger(TContexts contexts);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Activate() {
            foreach (var collector in _collectors) {
                collector.Activate();
            }
        }

        public void Deactivate() {
            foreach (var collector in _collectors) {
                collector.Deactivate();
            }
        }

        public void Clear() {
            foreach (var collector in _collectors) {
                collector.ClearCollectedEntities();
            }
        }

        public void Execute() {
            foreach (var collector in _collectors) {
                if (collector.count != 0) {
                    foreach (var e in collector.GetCollectedEntities<TEntity>()) {
                        _collectedEntities.Add(e);
                    }
                }
            }
            if (_collectedEntities.Count == 0) {
                return;
            }
            ReactiveRun.Run(this, _collectedEntities, Filter, () => {
                _collectedEntities.Clear();
                foreach (var collector in _collectors) {
                    collector.ClearCollectedEntities();
                }
            }, Execute, _buffer);
        }

        public override string ToString() {
            return "MultiReactiveSystem(" + GetType().Name + ")";
        }
    }

    /// <summary>
    /// What both reactive systems do with what they collected: keep (and retain) the entities that pass
    /// the filter, clear the collection, then execute on them and release them.
    /// </summary>
    static class ReactiveRun {
        public static void Run<TEntity>(object owner, IEnumerable<TEntity> collected, System.Func<TEntity, bool> filter,
            System.Action clearCollected, System.Action<List<TEntity>> execute, List<TEntity> buffer) where TEntity : class, IEntity {
            foreach (var e in collected) {
                if (filter(e)) {
                    e.Retain(owner);
                    buffer.Add(e);
                }
            }
            clearCollected();
            if (buffer.Count == 0) {
                return;
            }
            try {
                execute(buffer);
            } finally {
                for (int i = 0; i < buffer.Count; i++) {
                    buffer[i].Release(owner);
                }
                buffer.Clear();
            }
        }
    }

    /// <summary>
    /// A list of systems run in the order they were added. A Systems object is itself a system, so
    /// features nest. Systems added after Initialize are not initialised automatically.
    /// </summary>
    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem {

        protected readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        protected readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        protected readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        protected readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public Systems() {
        }

        /// <summary>
        /// Unlike the Entitas Systems class, this stub has no ActivateReactiveSystems,
        /// DeactivateReactiveSystems or ClearReactiveSystems. Reactive systems added here are
        /// activated, deactivated and cleared only by calling them directly.
        /// </summary>
        public virtual Systems Add(ISystem system) {
            var initializeSystem = system as IInitializeSystem;
            if (initializeSystem != null) {
                _initializeSystems.Add(initializeSystem);
            }
            var executeSystem = system as IExecuteSystem;
            if (executeSystem != null) {
                _executeSystems.Add(executeSystem);
            }
            var cleanupSystem = system as ICleanupSystem;
            if (cleanupSystem != null) {
                _cleanupSystems.Add(cleanupSystem);
            }
            var tearDownSystem = system as ITearDownSystem;
            if (tearDownSystem != null) {
                _tearDownSystems.Add(tearDownSystem);
            }
            return this;
        }

        public virtual void Initialize() {
            for (int i = 0; i < _initializeSystems.Count; i++) {
                _initializeSystems[i].Initialize();
            }
        }

        public virtual void Execute() {
            for (int i = 0; i < _executeSystems.Count; i++) {
                _executeSystems[i].Execute();
            }
        }

        public virtual void Cleanup() {
            for (int i = 0; i < _cleanupSystems.Count; i++) {
                _cleanupSystems[i].Cleanup();
            }
        }

        public virtual void TearDown() {
            for (int i = 0; i < _tearDownSystems.Count; i++) {
                _tearDownSystems[i].TearDown();
            }
        }
    }
}
