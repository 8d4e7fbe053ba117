/*
 * Unique app-context list of undo callbacks, of which only the last one is invoked.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class UndoActionsComponent : IComponent {
    public List<System.Action> Value;
}
