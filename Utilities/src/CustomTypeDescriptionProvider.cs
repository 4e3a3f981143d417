using System;
using System.ComponentModel;

namespace Utilities
{
    /// <summary>
    /// Type description provider for the property grid: a type keeps its members as reflection
    /// finds them, and a type without a TypeConverter of its own gets the CustomTypeConverter, so
    /// it shows its type name and can be expanded.
    /// </summary>
    public class CustomTypeDescriptionProvider : TypeDescriptionProvider
    {
        public CustomTypeDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new ExpandableTypeDescriptor(base.GetTypeDescriptor(objectType, instance), objectType);
        }

        private class ExpandableTypeDescriptor : CustomTypeDescriptor
        {
            private readonly Type objectType;

            public ExpandableTypeDescriptor(ICustomTypeDescriptor parent, Type objectType)
                : base(parent)
            {
                this.objectType = objectType;
            }

            public override TypeConverter GetConverter()
            {
                // A converter named on the type (or a base type) wins; otherwise the type is shown
                // as expandable.
                if (objectType != null && objectType.GetCustomAttributes(typeof(TypeConverterAttribute), true).Length > 0)
                    return base.GetConverter();
                return new CustomTypeConverter();
            }
        }
    }
}
