/// <summary>
/// GDPR consent states: RequiresUserInput (0), NotRequired (1), OptIn (2) and OptOut (3).
/// </summary>
public enum GdprConsent {
    RequiresUserInput = 0, 
    NotRequired = 1, 
    OptIn = 2, 
    OptOut = 3
}
