/*
 * Creates an empty undo list at initialize. On an Escape key press it invokes the most recently
 * added callback, leaving it in the list; an empty list does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;

public sealed class UndoSystem : IInitializeSystem, IExecuteSystem {

    readonly Contexts _contexts;

    public UndoSystem(Contexts contexts) {
        _contexts = contexts;
    }

    public void Initialize() {
        _contexts.app.SetUndoActions(new List<System.Action>());
    }

    public void Execute() {
        if(Input.GetKeyDown(KeyCode.Escape)) {
            _contexts.app.undoActions.Value.LastOrDefault()?.Invoke();
        }
    }
}
