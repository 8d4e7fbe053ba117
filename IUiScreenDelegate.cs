/// <summary>
/// Screen hook pair for adding and removing its listeners.
/// </summary>
public interface IUiScreenDelegate {
  void AddListeners();
  void RemoveListeners();
}
