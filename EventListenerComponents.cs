/*
 * Declares eleven Entitas components, each implementing IComponent with no logic of its own. The
 * only state in each is one public list, value, that holds objects of a single matching listener
 * interface type, so one component can carry several subscribers.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Every class here has the same DontGenerate(false) attribute and a single list field, so a new
/// listener component should follow this shape.
/// </summary>
[DontGenerate(false)]
public sealed class AnyPendingGeometryAnimationListenerComponent : IComponent {

    /// <summary>
    /// The field has no initializer, so value stays null until a list is assigned, and adding a
    /// listener needs that list first.
    /// </summary>
    public System.Collections.Generic.List<IAnyPendingGeometryAnimationListener> value;
}

[DontGenerate(false)]
public sealed class AnyPendingGeometryAnimationRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyPendingGeometryAnimationRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyRemainingColorsListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyRemainingColorsListener> value;
}

[DontGenerate(false)]
public sealed class AnyRemainingShotsListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyRemainingShotsListener> value;
}

[DontGenerate(false)]
public sealed class AnyRoundStartedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyRoundStartedListener> value;
}

[DontGenerate(false)]
public sealed class AnySelectedColorIndexListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnySelectedColorIndexListener> value;
}

[DontGenerate(false)]
public sealed class AnyShootTargetListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyShootTargetListener> value;
}

[DontGenerate(false)]
public sealed class AnyTutorialStageListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyTutorialStageListener> value;
}

[DontGenerate(false)]
public sealed class AnyTutorialStageRemovedListenerComponent : IComponent {

    public System.Collections.Generic.List<IAnyTutorialStageRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ColorIndexListenerComponent : IComponent {

    public System.Collections.Generic.List<IColorIndexListener> value;
}

[DontGenerate(false)]
public sealed class GeometryListenerComponent : IComponent {

    public System.Collections.Generic.List<IGeometryListener> value;
}
