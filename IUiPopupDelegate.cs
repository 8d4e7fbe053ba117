/// <summary>
/// Popup hook pair for adding and removing its listeners.
/// </summary>
public interface IUiPopupDelegate {
  void AddListeners();
  void RemoveListeners();
}
