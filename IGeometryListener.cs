/*
 * Callback interface receiving a game entity and its GeometryData value.
 */
using Entitas;

public interface IGeometryListener {
  void OnGeometry(GameEntity entity, GeometryData value);
}
