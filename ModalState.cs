/// <summary>
/// Modal lifecycle states: shown, hidden, suspended and resumed.
/// </summary>
public enum ModalState { Show, Hide, Suspend, Resume }
