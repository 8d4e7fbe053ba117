// Stand-in for DesperateDevs.Utils: ObjectPool<T> and the ArrayFromCSV string extension, written for this project.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesperateDevs.Utils {

    /// <summary>
    /// Get pops a pooled object or makes a new one with the factory; Push runs the reset method
    /// (if any) and keeps the object for the next Get.
    /// </summary>
    public class ObjectPool<T> {

        readonly Func<T> _factoryMethod;
        readonly Action<T> _resetMethod;
        readonly Stack<T> _objectPool = new Stack<T>();

        public ObjectPool(Func<T> factoryMethod, Action<T> resetMethod = null) {
            _factoryMethod = factoryMethod;
            _resetMethod = resetMethod;
        }

        public T Get() {
            return _objectPool.Count == 0 ? _factoryMethod() : _objectPool.Pop();
        }

        public void Push(T obj) {
            if (_resetMethod != null) {
                _resetMethod(obj);
            }
            _objectPool.Push(obj);
        }
    }

    public static class StringExtension {

        /// <summary>
        /// "a, b,,c" gives { "a", "b", "c" }: split on commas, empty entries dropped, entries trimmed.
        /// </summary>
        public static string[] ArrayFromCSV(this string values) {
            return values
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(value => value.Trim())
                .ToArray();
        }
    }
}
