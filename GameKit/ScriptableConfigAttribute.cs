/*
 * Declares a marker attribute with no data, applicable only to interfaces.
 */
using System;

namespace GameKit {
    [AttributeUsage(AttributeTargets.Interface)]
    public class ScriptableConfigAttribute : Attribute {
        public ScriptableConfigAttribute() { }
    }
}
