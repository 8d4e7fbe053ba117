/*
 * Declares a marker attribute with no data, applicable only to properties.
 */
using System;


namespace GameKit {
    [AttributeUsage(AttributeTargets.Property)]
    public class ImplementManuallyAttribute : Attribute {
        public ImplementManuallyAttribute() { }
    }
}
