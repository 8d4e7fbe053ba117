/*
 * Callback interface for a theme-config event on any config entity, with the IThemeConfig.
 */
using Entitas;

public interface IAnyThemeConfigListener {
  void OnAnyThemeConfig(ConfigEntity entity, IThemeConfig value);
}
