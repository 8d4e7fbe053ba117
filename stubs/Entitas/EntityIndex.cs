// Stand-in for Entitas 1.x (core): IEntityIndex and PrimaryEntityIndex<TEntity, TKey>, written for this project.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IEntityIndex {
        string name { get; }
        void Activate();
        void Deactivate();
    }

    /// <summary>
    /// Looks up the one entity of a group by a key read from its component. A second entity with
    /// the same key throws; GetEntity returns null for an unknown key.
    /// </summary>
    public class PrimaryEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity {

        readonly string _name;
        readonly IGroup<TEntity> _group;
        readonly Func<TEntity, IComponent, TKey> _getKey;
        readonly Dictionary<TKey, TEntity> _index = new Dictionary<TKey, TEntity>();
        readonly GroupChanged<TEntity> _onEntityAdded;
        readonly GroupChanged<TEntity> _onEntityRemoved;

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) {
            _name = name;
            _group = group;
            _getKey = getKey;
            _onEntityAdded = OnEntityAdded;
            _onEntityRemoved = OnEntityRemoved;
            Activate();
        }

        public string name { get { return _name; } }

        public void Activate() {
            _group.OnEntityAdded -= _onEntityAdded;
            _group.OnEntityRemoved -= _onEntityRemoved;
            _group.OnEntityAdded += _onEntityAdded;
            _group.OnEntityRemoved += _onEntityRemoved;
            var indices = _group.matcher.indices;
            foreach (var entity in _group) {
                // When the matcher has exactly one index, this stub passes that component to the
                // key function, and null otherwise; Entitas always passes null here, so the key
                // function reads the entity instead.
                var component = indices.Length == 1 ? entity.GetComponent(indices[0]) : null;
                Add(entity, _getKey(entity, component));
            }
        }

        public void Deactivate() {
            _group.OnEntityAdded -= _onEntityAdded;
            _group.OnEntityRemoved -= _onEntityRemoved;
            foreach (var entity in _index.Values) {
                entity.Release(this);
            }
            _index.Clear();
        }

        public TEntity GetEntity(TKey key) {
            TEntity entity;
            _index.TryGetValue(key, out entity);
            return entity;
        }

        void OnEntityAdded(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
            Add(entity, _getKey(entity, component));
        }

        void OnEntityRemoved(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
            var key = _getKey(entity, component);
            TEntity indexed;
            if (_index.TryGetValue(key, out indexed) && indexed == entity) {
                _index.Remove(key);
                entity.Release(this);
            }
        }

        void Add(TEntity entity, TKey key) {
            if (_index.ContainsKey(key)) {
                // This stub throws a plain EntitasException for a duplicate key, unlike Entitas,
                // which throws EntityIndexException.
                throw new EntitasException("Entity for key '" + key + "' already exists!",
                    "Only one entity for a primary key is allowed.");
            }
            _index.Add(key, entity);
            entity.Retain(this);
        }

        public override string ToString() {
            return "PrimaryEntityIndex(" + _name + ")";
        }
    }
}
