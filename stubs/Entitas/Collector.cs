// Stand-in for Entitas 1.x (core): ICollector, Collector<TEntity> and CreateCollector, written for this project.
using System.Collections.Generic;
using System.Linq;

namespace Entitas {

    public interface ICollector {
        int count { get; }
        void Activate();
        void Deactivate();
        void ClearCollectedEntities();
        IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity;
    }

    public interface ICollector<TEntity> : ICollector where TEntity : class, IEntity {
        HashSet<TEntity> collectedEntities { get; }
    }

    /// <summary>
    /// Gathers the entities that entered (Added) and/or left (Removed) the given groups, each once,
    /// until cleared. Active from construction. Collected entities are retained by the collector.
    /// </summary>
    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity {

        readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();
        readonly IGroup<TEntity>[] _groups;
        readonly GroupEvent[] _groupEvents;
        readonly GroupChanged<TEntity> _addEntity;

        public Collector(IGroup<TEntity> group, GroupEvent groupEvent)
            : this(new[] { group }, new[] { groupEvent }) {
        }

        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents) {
            if (groups.Length != groupEvents.Length) {
                // This stub throws a plain EntitasException when the counts differ, unlike
                // Entitas, which throws its CollectorException subclass.
                throw new EntitasException("Unbalanced count with groups (" + groups.Length + ") and group events (" + groupEvents.Length + ").",
                    "Group and group events count must be equal.");
            }
            _groups = groups;
            _groupEvents = groupEvents;
            _addEntity = AddEntity;
            Activate();
        }

        public HashSet<TEntity> collectedEntities { get { return _collectedEntities; } }
        public int count { get { return _collectedEntities.Count; } }

        public void Activate() {
            for (int i = 0; i < _groups.Length; i++) {
                var group = _groups[i];
                var groupEvent = _groupEvents[i];
                group.OnEntityAdded -= _addEntity;
                group.OnEntityRemoved -= _addEntity;
                if (groupEvent == GroupEvent.Added || groupEvent == GroupEvent.AddedOrRemoved) {
                    group.OnEntityAdded += _addEntity;
                }
                if (groupEvent == GroupEvent.Removed || groupEvent == GroupEvent.AddedOrRemoved) {
                    group.OnEntityRemoved += _addEntity;
                }
            }
        }

        public void Deactivate() {
            for (int i = 0; i < _groups.Length; i++) {
                _groups[i].OnEntityAdded -= _addEntity;
                _groups[i].OnEntityRemoved -= _addEntity;
            }
            ClearCollectedEntities();
        }

        public IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity {
            return _collectedEntities.Cast<TCast>();
        }

        public void ClearCollectedEntities() {
            foreach (var entity in _collectedEntities) {
                entity.Release(this);
            }
            _collectedEntities.Clear();
        }

        void AddEntity(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
            if (_collectedEntities.Add(entity)) {
                entity.Retain(this);
            }
        }

        public override string ToString() {
            return "Collector(" + string.Join(", ", _groups.Select(g => g.ToString())) + ")";
        }
    }

    public static class CollectorContextExtension {

        /// <summary>
        /// A collector for entities entering the group of the matcher (added or replaced).
        /// </summary>
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return context.CreateCollector(new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added));
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : class, IEntity {
            var groups = new IGroup<TEntity>[triggers.Length];
            var groupEvents = new GroupEvent[triggers.Length];
            for (int i = 0; i < triggers.Length; i++) {
                groups[i] = context.GetGroup(triggers[i].matcher);
                groupEvents[i] = triggers[i].groupEvent;
            }
            return new Collector<TEntity>(groups, groupEvents);
        }
    }
}
