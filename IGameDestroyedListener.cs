/*
 * Callback interface receiving a game entity when it is destroyed.
 */
using Entitas;

public interface IGameDestroyedListener {
    void OnDestroyed(GameEntity entity);
}
