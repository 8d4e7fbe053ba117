// Stand-in for Entitas 1.x (core): ContextInfo, IContext, Context<TEntity>, IContexts, EntitasException, written for this project.
using System;
using System.Collections.Generic;

namespace Entitas {

    public class EntitasException : Exception {
        public EntitasException(string message, string hint)
            : base(hint != null ? message + "\n" + hint : message) {
        }
    }

    public class ContextInfo {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes) {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    public interface IContext {
        void AddEntityIndex(IEntityIndex entityIndex);
        IEntityIndex GetEntityIndex(string name);
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity {
        TEntity CreateEntity();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public interface IContexts {
        IContext[] allContexts { get; }
    }

    /// <summary>
    /// Creates entities and keeps groups up to date: every group is cached per matcher and is told
    /// about each component add, replace and remove on the indices its matcher uses.
    /// </summary>
    public class Context<TEntity> : IContext<TEntity> where TEntity : class, IEntity {

        readonly int _totalComponents;
        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<IEntity, IAERC> _aercFactory;
        readonly Func<TEntity> _entityFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();
        int _creationIndex;

        readonly EntityComponentChanged _cachedComponentChanged;
        readonly EntityComponentReplaced _cachedComponentReplaced;
        readonly EntityEvent _cachedDestroyEntity;

        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory, Func<TEntity> entityFactory) {
            _totalComponents = totalComponents;
            _startCreationIndex = startCreationIndex;
            _creationIndex = startCreationIndex;
            _contextInfo = contextInfo ?? new ContextInfo("Unnamed Context", DefaultNames(totalComponents), null);
            _aercFactory = aercFactory ?? (entity => new SafeAERC(entity));
            _entityFactory = entityFactory;
            _componentPools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
            _cachedComponentChanged = UpdateGroupsComponentAddedOrRemoved;
            _cachedComponentReplaced = UpdateGroupsComponentReplaced;
            _cachedDestroyEntity = OnDestroyEntity;
        }

        static string[] DefaultNames(int totalComponents) {
            var names = new string[totalComponents];
            for (int i = 0; i < totalComponents; i++) {
                names[i] = "Index " + i;
            }
            return names;
        }

        /// <summary>
        /// Entitas reactivates a destroyed entity from its reuse stack when one is waiting and
        /// raises OnEntityCreated; this stub makes every entity new with the factory and raises no
        /// context event.
        /// </summary>
        public TEntity CreateEntity() {
            var entity = _entityFactory();
            entity.Initialize(_creationIndex++, _totalComponents, _componentPools, _contextInfo, _aercFactory(entity));
            _entities.Add(entity);
            entity.Retain(this);
            entity.OnComponentAdded += _cachedComponentChanged;
            entity.OnComponentRemoved += _cachedComponentChanged;
            entity.OnComponentReplaced += _cachedComponentReplaced;
            entity.OnDestroyEntity += _cachedDestroyEntity;
            return entity;
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher) {
            Group<TEntity> group;
            if (!_groups.TryGetValue(matcher, out group)) {
                group = new Group<TEntity>(matcher);
                foreach (var entity in _entities) {
                    group.HandleEntitySilently(entity);
                }
                _groups.Add(matcher, group);
                foreach (var index in matcher.indices) {
                    if (_groupsForIndex[index] == null) {
                        _groupsForIndex[index] = new List<Group<TEntity>>();
                    }
                    _groupsForIndex[index].Add(group);
                }
            }
            return group;
        }

        public void AddEntityIndex(IEntityIndex entityIndex) {
            if (_entityIndices.ContainsKey(entityIndex.name)) {
                throw new EntitasException("Cannot add EntityIndex '" + entityIndex.name + "' to context '" + this + "'!",
                    "An EntityIndex with this name has already been added.");
            }
            _entityIndices.Add(entityIndex.name, entityIndex);
        }

        public IEntityIndex GetEntityIndex(string name) {
            IEntityIndex entityIndex;
            if (!_entityIndices.TryGetValue(name, out entityIndex)) {
                throw new EntitasException("Cannot get EntityIndex '" + name + "' from context '" + this + "'!",
                    "No EntityIndex with this name has been added.");
            }
            return entityIndex;
        }

        /// <summary>
        /// Destroys every entity and starts creation indices again from the start index. Groups
        /// and entity indices stay and are empty afterwards.
        /// </summary>
        public void Reset() {
            // Entitas also clears the entity set and throws
            // ContextStillHasRetainedEntitiesException when destroyed entities are still retained
            // elsewhere; this stub never checks retention.
            foreach (var entity in new List<TEntity>(_entities)) {
                entity.Destroy();
            }
            _creationIndex = _startCreationIndex;
        }

        void UpdateGroupsComponentAddedOrRemoved(IEntity entity, int index, IComponent component) {
            var groups = _groupsForIndex[index];
            if (groups != null) {
                var tEntity = (TEntity)entity;
                for (int i = 0; i < groups.Count; i++) {
                    groups[i].HandleEntity(tEntity, index, component);
                }
            }
        }

        void UpdateGroupsComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
            var groups = _groupsForIndex[index];
            if (groups != null) {
                var tEntity = (TEntity)entity;
                for (int i = 0; i < groups.Count; i++) {
                    groups[i].UpdateEntity(tEntity, index, previousComponent, newComponent);
                }
            }
        }

        /// <summary>
        /// Entitas throws ContextDoesNotContainEntityException for an entity it does not hold,
        /// raises OnEntityWillBeDestroyed and OnEntityDestroyed, and keeps the entity for reuse
        /// once only the context retains it; here a missing entity is not reported, no event fires
        /// and nothing is pooled.
        /// </summary>
        void OnDestroyEntity(IEntity entity) {
            var tEntity = (TEntity)entity;
            _entities.Remove(tEntity);
            tEntity.InternalDestroy();
            tEntity.Release(this);
        }

        public override string ToString() {
            return _contextInfo.name;
        }
    }
}
