/// <summary>
/// Notification feedback kinds: None as 0, then Success, Warning and Error.
/// </summary>
public enum NotificationFeedback { None = 0, Success, Warning, Error }
