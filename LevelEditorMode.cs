/*
 * Unique flag component whose setting and clearing both raise Any events.
 */
using DesperateDevs.Logging;
using Entitas;
using DesperateDevs.Utils;
using DG.Tweening;
using Entitas.CodeGeneration.Attributes;

[Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class LevelEditorMode : IComponent { }
