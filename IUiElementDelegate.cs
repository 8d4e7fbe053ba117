/*
 * UI element callbacks for component lookup, own and parent enabled changes, and theme changes.
 */
using UnityEngine.UI;

public interface IUiElementDelegate {
  T GetComponent<T>();
  void OnEnabledChanged(bool isEnabled);
  void OnParentEnabledChanged(bool isEnabled);
  void OnThemeChanged(IThemeConfig theme);
}
