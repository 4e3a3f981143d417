using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Base implementation of a custom type decriptor that exposes name and description metadata.
    /// </summary>
    public abstract class CustomTypeDescriptor<TType> : ICustomTypeDescriptor
    {
        public string ShortName { get; private set; }
        public string LongName { get; private set; }
        public string Description { get; private set; }
        public ICategory Category { get; private set; }

        public CustomTypeDescriptor(string shortName, string longName, string description, ICategory category)
        {
            this.ShortName = shortName;
            this.LongName = longName;
            this.Description = description;
            this.Category = category;
        }

        /// <summary>
        /// Implemented explicitly, so the described type can be read only through the interface and
        /// is fixed by the generic argument.
        /// </summary>
        Type ICustomTypeDescriptor.Type { get { return typeof(TType); } }
    }
}
