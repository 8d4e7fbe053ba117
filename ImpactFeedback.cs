/// <summary>
/// Impact feedback levels: None as 0, then Light, Medium and Heavy.
/// </summary>
public enum ImpactFeedback { None = 0, Light, Medium, Heavy }
