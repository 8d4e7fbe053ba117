// Stand-in for Entitas 1.x (core): SafeAERC (automatic entity reference counting by owner), written for this project.
using System.Collections.Generic;

namespace Entitas {

    /// <summary>
    /// Counts retains per owner: a second retain by the same owner, or a release by an owner that
    /// holds no retain, throws.
    /// </summary>
    public sealed class SafeAERC : IAERC {

        readonly IEntity _entity;
        readonly HashSet<object> _owners = new HashSet<object>();

        public SafeAERC(IEntity entity) {
            _entity = entity;
        }

        public int retainCount { get { return _owners.Count; } }

        public void Retain(object owner) {
            if (!_owners.Add(owner)) {
                throw new EntitasException("'" + owner + "' cannot retain " + _entity + "!\nEntity is already retained by this object!",
                    "The entity must be released by this object first.");
            }
        }

        public void Release(object owner) {
            if (!_owners.Remove(owner)) {
                throw new EntitasException("'" + owner + "' cannot release " + _entity + "!\nEntity is not retained by this object!",
                    "An entity can only be released from objects that retain it.");
            }
        }
    }
}
