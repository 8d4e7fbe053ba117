// Stand-in for Entitas 1.x (core): IComponent, IEntity, Entity and the entity events, written for this project.
using System;
using System.Collections.Generic;
using System.Text;

namespace Entitas {

    public interface IComponent {
    }

    public delegate void EntityComponentChanged(IEntity entity, int index, IComponent component);
    public delegate void EntityComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent);
    public delegate void EntityEvent(IEntity entity);

    public interface IAERC {
        int retainCount { get; }
        void Retain(object owner);
        void Release(object owner);
    }

    public interface IEntity {
        event EntityComponentChanged OnComponentAdded;
        event EntityComponentChanged OnComponentRemoved;
        event EntityComponentReplaced OnComponentReplaced;
        event EntityEvent OnEntityReleased;
        event EntityEvent OnDestroyEntity;

        int creationIndex { get; }
        bool isEnabled { get; }

        void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc);

        IComponent GetComponent(int index);
        bool HasComponents(int[] indices);
        bool HasAnyComponent(int[] indices);

        void Retain(object owner);
        void Release(object owner);
        void Destroy();
        void InternalDestroy();
    }

    /// <summary>
    /// Base class of the generated entities. Holds one component slot per index; removed and
    /// replaced components go back to the context's pool for their index.
    /// </summary>
    public class Entity : IEntity {

        public event EntityComponentChanged OnComponentAdded;
        public event EntityComponentChanged OnComponentRemoved;
        public event EntityComponentReplaced OnComponentReplaced;
        public event EntityEvent OnEntityReleased;
        public event EntityEvent OnDestroyEntity;

        int _creationIndex;
        bool _isEnabled;
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        ContextInfo _contextInfo;
        IAERC _aerc;

        public int creationIndex { get { return _creationIndex; } }
        public bool isEnabled { get { return _isEnabled; } }
        public int retainCount { get { return _aerc.retainCount; } }

        public Entity() {
        }

        public void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc) {
            _creationIndex = creationIndex;
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _aerc = aerc ?? new SafeAERC(this);
            _isEnabled = true;
        }

        public void AddComponent(int index, IComponent component) {
            if (!_isEnabled) {
                throw new EntitasException("Cannot add component '" + ComponentName(index) + "' to " + this + "!",
                    "The entity is destroyed.");
            }
            if (HasComponent(index)) {
                throw new EntitasException("Cannot add component '" + ComponentName(index) + "' to " + this + "!",
                    "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
            }
            _components[index] = component;
            if (OnComponentAdded != null) {
                OnComponentAdded(this, index, component);
            }
        }

        public void RemoveComponent(int index) {
            if (!_isEnabled) {
                throw new EntitasException("Cannot remove component '" + ComponentName(index) + "' from " + this + "!",
                    "The entity is destroyed.");
            }
            if (!HasComponent(index)) {
                throw new EntitasException("Cannot remove component '" + ComponentName(index) + "' from " + this + "!",
                    "You should check if an entity has the component before removing it.");
            }
            Replace(index, null);
        }

        public void ReplaceComponent(int index, IComponent component) {
            if (!_isEnabled) {
                throw new EntitasException("Cannot replace component '" + ComponentName(index) + "' on " + this + "!",
                    "The entity is destroyed.");
            }
            if (HasComponent(index)) {
                Replace(index, component);
            } else if (component != null) {
                AddComponent(index, component);
            }
        }

        void Replace(int index, IComponent replacement) {
            var previous = _components[index];
            if (replacement != previous) {
                _components[index] = replacement;
                if (replacement != null) {
                    if (OnComponentReplaced != null) {
                        OnComponentReplaced(this, index, previous, replacement);
                    }
                } else {
                    if (OnComponentRemoved != null) {
                        OnComponentRemoved(this, index, previous);
                    }
                }
                GetComponentPool(index).Push(previous);
            } else {
                // The same instance again still counts as a change.
                if (OnComponentReplaced != null) {
                    OnComponentReplaced(this, index, previous, replacement);
                }
            }
        }

        /// <summary>
        /// Returns whatever the slot holds, so asking for a component the entity does not have
        /// gives null in this stub, unlike Entitas, which throws when the entity lacks the
        /// component.
        /// </summary>
        public IComponent GetComponent(int index) {
            return _components[index];
        }

        public bool HasComponent(int index) {
            return _components[index] != null;
        }

        public bool HasComponents(int[] indices) {
            for (int i = 0; i < indices.Length; i++) {
                if (_components[indices[i]] == null) {
                    return false;
                }
            }
            return true;
        }

        public bool HasAnyComponent(int[] indices) {
            for (int i = 0; i < indices.Length; i++) {
                if (_components[indices[i]] != null) {
                    return true;
                }
            }
            return false;
        }

        public void RemoveAllComponents() {
            for (int i = 0; i < _components.Length; i++) {
                if (_components[i] != null) {
                    Replace(i, null);
                }
            }
        }

        public Stack<IComponent> GetComponentPool(int index) {
            var pool = _componentPools[index];
            if (pool == null) {
                pool = new Stack<IComponent>();
                _componentPools[index] = pool;
            }
            return pool;
        }

        public IComponent CreateComponent(int index, Type type) {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? pool.Pop() : (IComponent)Activator.CreateInstance(type);
        }

        public T CreateComponent<T>(int index) where T : new() {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void Retain(object owner) {
            _aerc.Retain(owner);
        }

        public void Release(object owner) {
            _aerc.Release(owner);
            if (_aerc.retainCount == 0 && OnEntityReleased != null) {
                OnEntityReleased(this);
            }
        }

        /// <summary>
        /// Asks the owning context to destroy this entity: every component is removed (so it
        /// leaves all groups at once) and isEnabled becomes false.
        /// </summary>
        public void Destroy() {
            if (!_isEnabled) {
                throw new EntitasException("Cannot destroy " + this + "!", "The entity is already destroyed.");
            }
            if (OnDestroyEntity != null) {
                OnDestroyEntity(this);
            } else {
                // With no OnDestroyEntity handler, this stub destroys the entity itself. In
                // Entitas, Destroy only raises OnDestroyEntity and leaves the destruction to the
                // context, so an entity with no handler stays enabled there.
                InternalDestroy();
            }
        }

        public void InternalDestroy() {
            _isEnabled = false;
            RemoveAllComponents();
            OnComponentAdded = null;
            OnComponentRemoved = null;
            OnComponentReplaced = null;
            OnDestroyEntity = null;
        }

        string ComponentName(int index) {
            if (_contextInfo != null && _contextInfo.componentNames != null && index >= 0 && index < _contextInfo.componentNames.Length) {
                return _contextInfo.componentNames[index];
            }
            return index.ToString();
        }

        public override int GetHashCode() {
            return _creationIndex;
        }

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Entity_").Append(_creationIndex).Append("(");
            var first = true;
            if (_components != null) {
                for (int i = 0; i < _components.Length; i++) {
                    if (_components[i] != null) {
                        if (!first) {
                            sb.Append(", ");
                        }
                        sb.Append(ComponentName(i));
                        first = false;
                    }
                }
            }
            sb.Append(")");
            return sb.ToString();
        }
    }
}
