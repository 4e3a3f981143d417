using System;

namespace Utilities.ExtensibleObject
{
    /// <summary>
    /// Says how ExtensibleObject treats a property. A public read/write property without this
    /// attribute counts as ExtensibleFieldBehaviors.Default; [ExtensibleField] with no argument
    /// means None, i.e. left out of equality, clone, XML and bytes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class ExtensibleFieldAttribute : Attribute
    {
        public ExtensibleFieldBehaviors Behaviors { get; private set; }

        public ExtensibleFieldAttribute()
            : this(ExtensibleFieldBehaviors.None)
        {
        }

        public ExtensibleFieldAttribute(ExtensibleFieldBehaviors behaviors)
        {
            Behaviors = behaviors;
        }
    }
}
