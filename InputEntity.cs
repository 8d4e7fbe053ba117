/*
 * Adds typed accessors to input entities for three components: a start-level listener list, a
 * shoot position and view, and a start level number. Add and Replace both get an instance through
 * CreateComponent for the index, fill its fields and attach it; Remove detaches by index. The
 * listener overloads manage one list in place.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;

public sealed class InputEntity : Entity {

    /// <summary>
    /// Casts the stored component; check hasAnyStartLevelListener first, since an absent component
    /// cannot be read.
    /// </summary>
    public AnyStartLevelListenerComponent anyStartLevelListener { get { return (AnyStartLevelListenerComponent)GetComponent(InputComponentsLookup.AnyStartLevelListener); } }
    public bool hasAnyStartLevelListener { get { return HasComponent(InputComponentsLookup.AnyStartLevelListener); } }

    public void AddAnyStartLevelListener(List<IAnyStartLevelListener> newValue) {
        var index = InputComponentsLookup.AnyStartLevelListener;
        // CreateComponent may hand back a reused instance, so each field is assigned before
        // AddComponent.
        var component = (AnyStartLevelListenerComponent)CreateComponent(index, typeof(AnyStartLevelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyStartLevelListener(List<IAnyStartLevelListener> newValue) {
        var index = InputComponentsLookup.AnyStartLevelListener;
        var component = (AnyStartLevelListenerComponent)CreateComponent(index, typeof(AnyStartLevelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyStartLevelListener() {
        RemoveComponent(InputComponentsLookup.AnyStartLevelListener);
    }

    /// <summary>
    /// Appends to the existing list or starts a new one, then calls Replace so the component change
    /// is still raised even when the list object is the same.
    /// </summary>
    public void AddAnyStartLevelListener(IAnyStartLevelListener value) {
        var listeners = hasAnyStartLevelListener
            ? anyStartLevelListener.value
            : new List<IAnyStartLevelListener>();
        listeners.Add(value);
        ReplaceAnyStartLevelListener(listeners);
    }

    /// <summary>
    /// Needs the component to be present. For example, removing the only listener leaves Count 0,
    /// so with the default true the component is removed; with false an empty list is kept.
    /// </summary>
    public void RemoveAnyStartLevelListener(IAnyStartLevelListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyStartLevelListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyStartLevelListener();
        } else {
            ReplaceAnyStartLevelListener(listeners);
        }
    }

    public ShootComponent shoot { get { return (ShootComponent)GetComponent(InputComponentsLookup.Shoot); } }
    public bool hasShoot { get { return HasComponent(InputComponentsLookup.Shoot); } }

    /// <summary>
    /// Stores the position and view together in one component; both are replaced at once by
    /// ReplaceShoot.
    /// </summary>
    public void AddShoot(Vector3 newPosition, IView newView) {
        var index = InputComponentsLookup.Shoot;
        var component = (ShootComponent)CreateComponent(index, typeof(ShootComponent));
        component.Position = newPosition;
        component.View = newView;
        AddComponent(index, component);
    }

    public void ReplaceShoot(Vector3 newPosition, IView newView) {
        var index = InputComponentsLookup.Shoot;
        var component = (ShootComponent)CreateComponent(index, typeof(ShootComponent));
        component.Position = newPosition;
        component.View = newView;
        ReplaceComponent(index, component);
    }

    public void RemoveShoot() {
        RemoveComponent(InputComponentsLookup.Shoot);
    }

    public StartLevelComponent startLevel { get { return (StartLevelComponent)GetComponent(InputComponentsLookup.StartLevel); } }
    public bool hasStartLevel { get { return HasComponent(InputComponentsLookup.StartLevel); } }

    /// <summary>
    /// Holds a single int; Replace on an entity without it adds it.
    /// </summary>
    public void AddStartLevel(int newValue) {
        var index = InputComponentsLookup.StartLevel;
        var component = (StartLevelComponent)CreateComponent(index, typeof(StartLevelComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceStartLevel(int newValue) {
        var index = InputComponentsLookup.StartLevel;
        var component = (StartLevelComponent)CreateComponent(index, typeof(StartLevelComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStartLevel() {
        RemoveComponent(InputComponentsLookup.StartLevel);
    }
}
