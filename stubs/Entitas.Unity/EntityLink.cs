// Stand-in for Entitas.Unity (Entitas 1.x): EntityLink and the GameObject Link/Unlink/GetEntityLink extensions, written for this project.
using UnityEngine;

namespace Entitas.Unity {

    /// <summary>
    /// Ties a GameObject to one entity. Link retains the entity with this link as owner and Unlink
    /// releases it, so linking twice without unlinking throws.
    /// </summary>
    public class EntityLink : MonoBehaviour {

        IEntity _entity;

        public IEntity entity { get { return _entity; } }

        public void Link(IEntity entity) {
            if (_entity != null) {
                throw new EntitasException("EntityLink is already linked to " + _entity + "!",
                    "The EntityLink has to be unlinked first.");
            }
            _entity = entity;
            _entity.Retain(this);
        }

        public void Unlink() {
            if (_entity == null) {
                throw new EntitasException("EntityLink is already unlinked!",
                    "The EntityLink has to be linked first.");
            }
            _entity.Release(this);
            _entity = null;
        }

        public override string ToString() {
            return "EntityLink(" + gameObject.name + ")";
        }
    }

    public static class EntityLinkExtension {

        public static EntityLink GetEntityLink(this GameObject gameObject) {
            return gameObject.GetComponent<EntityLink>();
        }

        public static EntityLink Link(this GameObject gameObject, IEntity entity) {
            var link = gameObject.GetEntityLink();
            if (link == null) {
                link = gameObject.AddComponent<EntityLink>();
            }
            link.Link(entity);
            return link;
        }

        public static void Unlink(this GameObject gameObject) {
            gameObject.GetEntityLink().Unlink();
        }
    }
}
