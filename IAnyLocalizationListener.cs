/*
 * Callback interface for a localization event on any app entity, with its Localization.
 */
using Entitas;

public interface IAnyLocalizationListener {
  void OnAnyLocalization(AppEntity entity, Localization value);
}
