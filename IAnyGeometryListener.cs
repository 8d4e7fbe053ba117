/*
 * Callback interface for a geometry event on any game entity, with its GeometryData.
 */
using Entitas;

public interface IAnyGeometryListener {
  void OnAnyGeometry(GameEntity entity, GeometryData value);
}
