/*
 * Declares a property-only attribute holding one header string, set once by its constructor.
 */
using System;

namespace GameKit {
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigHeaderAttribute : Attribute {

        public string Header { get; }

        public ConfigHeaderAttribute(string header) {
            Header = header;
        }
    }
}
