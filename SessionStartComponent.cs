/*
 * Unique app-context timestamp of when the current session began.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class SessionStartComponent : IComponent {
    public DateTime Value;
}
