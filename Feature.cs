/// <summary>
/// Lets callers build system groups from Entitas.Systems, with or without a name argument.
/// </summary>
public class Feature : Entitas.Systems {

    public Feature(string name) { }

    public Feature() : base() { }
}
