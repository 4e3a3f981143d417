using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Base implementation of a custom type decriptor that exposes name and description metadata.
    /// </summary>
    public abstract class CustomTypeDescriptor<TType> : ICustomTypeDescriptor
    {
        public virtual string ShortName { get; private set; }
        public virtual string LongName { get; private set; }
        public virtual string Description { get; private set; }
        public virtual ICategory Category { get; private set; }

        /// <summary>
        /// For descriptors that override the properties above instead of passing their values.
        /// </summary>
        protected CustomTypeDescriptor()
        {
        }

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
