/*
 * A MonoBehaviour view bound to one game entity. Link stores the contexts and entity, activates
 * the object, links it and registers the view as the entity's destroyed listener. When the entity
 * is destroyed, Cleanup either deactivates the object and pushes it back to its pool or destroys
 * it.
 */
using Entitas;
using Entitas.Unity;
using UnityEngine;

public class UnityView : MonoBehaviour, IView, IGameDestroyedListener
{
    public GameEntity LinkedEntity => _linkedEntity;
    
    protected GameEntity _linkedEntity;
    protected Contexts _contexts;

    public virtual void Link(Contexts contexts, GameEntity entity)
    {
        _contexts = contexts;
        _linkedEntity = entity;
        
        gameObject.SetActive(true);
        gameObject.Link(entity);
        
        _linkedEntity.AddGameDestroyedListener(this);
    }

    public virtual void OnDestroyed(GameEntity entity)
    {
        Cleanup(entity.isPooled);
    }

    protected virtual void Cleanup(bool isPooled)
    {
        gameObject.Unlink();
        
        // The pool is looked up by the object's name, which AddViewFromResourcesSystem set to the
        // asset name.
        if (isPooled)
        {
            gameObject.SetActive(false);
            _contexts.game.GetEntityWithObjectPool(name).objectPool.Value.Push(this);
        }
        else
        {
            Destroy(gameObject);
        }
    }
    
    #region IView

    string IView.name
    {
        get => name;
        set => name = value;
    }
    
    GameObject IView.gameObject => gameObject;
    
    #endregion
}
