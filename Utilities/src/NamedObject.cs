/*
 * Wraps a value with a name, and ToString returns that name, so text shown for the wrapper is the
 * name.
 */
using System;

namespace Utilities
{
    public class NamedObject<T>
    {
        public T Object { get; set; }
        public string Name { get; set; }
        public NamedObject(T obj, string name) { this.Object = obj; this.Name = name; }
        public override string ToString() { return this.Name; }
    }
}
