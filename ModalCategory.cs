/// <summary>
/// Modal kinds, Screen and Popup; modal-stack events pass one with their entity list.
/// </summary>
public enum ModalCategory { Screen, Popup }
