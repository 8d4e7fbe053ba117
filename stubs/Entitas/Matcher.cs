// Stand-in for Entitas 1.x (core): IMatcher family and Matcher<TEntity> (AllOf/AnyOf/NoneOf, equality by index sets), written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Entitas {

    public interface IMatcher<TEntity> where TEntity : class, IEntity {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface ICompoundMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity {
        int[] allOfIndices { get; }
        int[] anyOfIndices { get; }
        int[] noneOfIndices { get; }
    }

    public interface INoneOfMatcher<TEntity> : ICompoundMatcher<TEntity> where TEntity : class, IEntity {
    }

    public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : class, IEntity {
        INoneOfMatcher<TEntity> NoneOf(params int[] indices);
        INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity {
    }

    /// <summary>
    /// Matches entities that have all of allOfIndices, at least one of anyOfIndices (when given)
    /// and none of noneOfIndices. Two matchers with the same index sets are equal, so they share
    /// one cached group.
    /// </summary>
    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity {

        static readonly int[] Empty = new int[0];

        int[] _allOfIndices = Empty;
        int[] _anyOfIndices = Empty;
        int[] _noneOfIndices = Empty;
        int[] _indices;

        public string[] componentNames { get; set; }

        public int[] allOfIndices { get { return _allOfIndices; } }
        public int[] anyOfIndices { get { return _anyOfIndices; } }
        public int[] noneOfIndices { get { return _noneOfIndices; } }

        public int[] indices {
            get {
                if (_indices == null) {
                    _indices = Distinct(_allOfIndices.Concat(_anyOfIndices).Concat(_noneOfIndices));
                }
                return _indices;
            }
        }

        Matcher() {
        }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices) {
            var matcher = new Matcher<TEntity>();
            matcher._allOfIndices = Distinct(indices);
            return matcher;
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) {
            var matcher = (Matcher<TEntity>)AllOf(MergeIndices(matchers));
            matcher.componentNames = NamesOf(matchers);
            return matcher;
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) {
            var matcher = new Matcher<TEntity>();
            matcher._anyOfIndices = Distinct(indices);
            return matcher;
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) {
            var matcher = (Matcher<TEntity>)AnyOf(MergeIndices(matchers));
            matcher.componentNames = NamesOf(matchers);
            return matcher;
        }

        /// <summary>
        /// Builds and returns a new matcher and leaves this one unchanged. In Entitas, NoneOf sets
        /// the none-of indices on the matcher it is called on and returns that same object.
        /// </summary>
        public INoneOfMatcher<TEntity> NoneOf(params int[] indices) {
            var matcher = new Matcher<TEntity>();
            matcher._allOfIndices = _allOfIndices;
            matcher._anyOfIndices = _anyOfIndices;
            matcher._noneOfIndices = Distinct(_noneOfIndices.Concat(indices));
            matcher.componentNames = componentNames;
            return matcher;
        }

        public INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) {
            var matcher = (Matcher<TEntity>)NoneOf(MergeIndices(matchers));
            if (matcher.componentNames == null) {
                matcher.componentNames = NamesOf(matchers);
            }
            return matcher;
        }

        public bool Matches(TEntity entity) {
            return (_allOfIndices.Length == 0 || entity.HasComponents(_allOfIndices))
                && (_anyOfIndices.Length == 0 || entity.HasAnyComponent(_anyOfIndices))
                && (_noneOfIndices.Length == 0 || !entity.HasAnyComponent(_noneOfIndices));
        }

        /// <summary>
        /// Takes every index of every matcher given, however many each has. Entitas instead throws
        /// a MatcherException when any of the matchers has other than exactly one index.
        /// </summary>
        static int[] MergeIndices(IMatcher<TEntity>[] matchers) {
            return matchers.SelectMany(m => m.indices).ToArray();
        }

        static string[] NamesOf(IMatcher<TEntity>[] matchers) {
            foreach (var m in matchers) {
                var matcher = m as Matcher<TEntity>;
                if (matcher != null && matcher.componentNames != null) {
                    return matcher.componentNames;
                }
            }
            return null;
        }

        static int[] Distinct(IEnumerable<int> indices) {
            return indices.Distinct().OrderBy(i => i).ToArray();
        }

        public override bool Equals(object obj) {
            var other = obj as Matcher<TEntity>;
            if (other == null) {
                return false;
            }
            return _allOfIndices.SequenceEqual(other._allOfIndices)
                && _anyOfIndices.SequenceEqual(other._anyOfIndices)
                && _noneOfIndices.SequenceEqual(other._noneOfIndices);
        }

        public override int GetHashCode() {
            var hash = GetType().GetHashCode();
            hash = Hash(hash, _allOfIndices, 1);
            hash = Hash(hash, _anyOfIndices, 2);
            hash = Hash(hash, _noneOfIndices, 3);
            return hash;
        }

        static int Hash(int hash, int[] indices, int salt) {
            unchecked {
                hash = hash * 31 + salt;
                foreach (var i in indices) {
                    hash = hash * 31 + i;
                }
                return hash;
            }
        }

        public override string ToString() {
            var sb = new StringBuilder();
            if (_allOfIndices.Length > 0) {
                Append(sb, "AllOf", _allOfIndices);
            }
            if (_anyOfIndices.Length > 0) {
                if (sb.Length > 0) {
                    sb.Append(".");
                }
                Append(sb, "AnyOf", _anyOfIndices);
            }
            if (_noneOfIndices.Length > 0) {
                sb.Append(".");
                Append(sb, "NoneOf", _noneOfIndices);
            }
            return sb.ToString();
        }

        void Append(StringBuilder sb, string prefix, int[] indices) {
            sb.Append(prefix).Append("(");
            for (int i = 0; i < indices.Length; i++) {
                if (i > 0) {
                    sb.Append(", ");
                }
                var index = indices[i];
                sb.Append(componentNames != null && index < componentNames.Length ? componentNames[index] : index.ToString());
            }
            sb.Append(")");
        }
    }
}
