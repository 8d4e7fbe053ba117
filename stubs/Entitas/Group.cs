// Stand-in for Entitas 1.x (core): GroupEvent, IGroup<TEntity>/Group<TEntity>, TriggerOnEvent and its matcher extension, written for this project.
using System.Collections.Generic;

namespace Entitas {

    public enum GroupEvent {
        Added,
        Removed,
        AddedOrRemoved
    }

    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component) where TEntity : class, IEntity;
    public delegate void GroupUpdated<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent previousComponent, IComponent newComponent) where TEntity : class, IEntity;

    public interface IGroup<TEntity> where TEntity : class, IEntity {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        event GroupUpdated<TEntity> OnEntityUpdated;

        int count { get; }
        IMatcher<TEntity> matcher { get; }
        List<TEntity> GetEntities(List<TEntity> buffer);
        TEntity GetSingleEntity();
        HashSet<TEntity>.Enumerator GetEnumerator();
    }

    /// <summary>
    /// The entities of one context that currently match a matcher. The context keeps it up to
    /// date on every component add, replace and remove.
    /// </summary>
    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity {

        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;
        public event GroupUpdated<TEntity> OnEntityUpdated;

        readonly IMatcher<TEntity> _matcher;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();

        public Group(IMatcher<TEntity> matcher) {
            _matcher = matcher;
        }

        public int count { get { return _entities.Count; } }
        public IMatcher<TEntity> matcher { get { return _matcher; } }

        /// <summary>
        /// Joining or leaving a group here takes no retain and does not check isEnabled. Entitas
        /// groups retain each entity they add, release it when it is removed, and do not add
        /// disabled entities.
        /// </summary>
        public void HandleEntitySilently(TEntity entity) {
            if (_matcher.Matches(entity)) {
                _entities.Add(entity);
            } else {
                _entities.Remove(entity);
            }
        }

        public void HandleEntity(TEntity entity, int index, IComponent component) {
            if (_matcher.Matches(entity)) {
                if (_entities.Add(entity) && OnEntityAdded != null) {
                    OnEntityAdded(this, entity, index, component);
                }
            } else {
                if (_entities.Remove(entity) && OnEntityRemoved != null) {
                    OnEntityRemoved(this, entity, index, component);
                }
            }
        }

        /// <summary>
        /// A replaced component is reported as removed (old value), added (new value) and updated.
        /// </summary>
        public void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
            if (_entities.Contains(entity)) {
                if (OnEntityRemoved != null) {
                    OnEntityRemoved(this, entity, index, previousComponent);
                }
                if (OnEntityAdded != null) {
                    OnEntityAdded(this, entity, index, newComponent);
                }
                if (OnEntityUpdated != null) {
                    OnEntityUpdated(this, entity, index, previousComponent, newComponent);
                }
            }
        }

        public List<TEntity> GetEntities(List<TEntity> buffer) {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        /// <summary>
        /// Null when the group is empty; throws when it holds more than one entity.
        /// </summary>
        public TEntity GetSingleEntity() {
            var c = _entities.Count;
            if (c == 0) {
                return null;
            }
            if (c > 1) {
                throw new EntitasException("Cannot get the single entity from " + this + "!\nGroup contains " + c + " entities:" + string.Join("\n", _entities),
                    "Make sure a group will always have at most one entity when using GetSingleEntity().");
            }
            foreach (var e in _entities) {
                return e;
            }
            return null;
        }

        public HashSet<TEntity>.Enumerator GetEnumerator() {
            return _entities.GetEnumerator();
        }

        public override string ToString() {
            return "Group(" + _matcher + ")";
        }
    }

    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent) {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public static class TriggerOnEventMatcherExtension {

        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
        }

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
        }
    }
}
