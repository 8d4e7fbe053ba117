// Stand-in for Entitas 1.x (Entitas.CodeGeneration.Attributes): the code-generator attributes and their enums, written for this project.
using System;

namespace Entitas.CodeGeneration.Attributes {

    public enum EventTarget {
        Any,
        Self
    }

    public enum EventType {
        Added,
        Removed
    }

    public enum CleanupMode {
        RemoveComponent,
        DestroyEntity
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class ContextAttribute : Attribute {
        public readonly string contextName;

        public ContextAttribute(string contextName) {
            this.contextName = contextName;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class UniqueAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class EventAttribute : Attribute {
        public readonly EventTarget eventTarget;
        public readonly EventType eventType;
        public readonly int priority;

        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0) {
            this.eventTarget = eventTarget;
            this.eventType = eventType;
            this.priority = priority;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class CleanupAttribute : Attribute {
        public readonly CleanupMode cleanupMode;

        public CleanupAttribute(CleanupMode cleanupMode) {
            this.cleanupMode = cleanupMode;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class FlagPrefixAttribute : Attribute {
        public readonly string prefix;

        public FlagPrefixAttribute(string prefix) {
            this.prefix = prefix;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class DontGenerateAttribute : Attribute {
        public readonly bool generateIndex;

        public DontGenerateAttribute(bool generateIndex = true) {
            this.generateIndex = generateIndex;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class ComponentNameAttribute : Attribute {
        public readonly string[] componentNames;

        public ComponentNameAttribute(params string[] componentNames) {
            this.componentNames = componentNames;
        }
    }

    /// <summary>
    /// In this stub the attribute derives straight from Attribute and carries no index type, unlike
    /// Entitas, where it derives from AbstractEntityIndexAttribute and names the primary index
    /// type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class PrimaryEntityIndexAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class PostConstructorAttribute : Attribute {
    }
}
