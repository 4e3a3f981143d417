using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// The new() constraint means the described structure can always be built with a parameterless
    /// constructor.
    /// </summary>
    public abstract class StructureDescriptor<TStruct> : CustomTypeDescriptor<TStruct>, IStructureDescriptor
        where TStruct : new()
    {
        public abstract IEnumerable<IFieldDescriptor> GetFields();
        /// <summary>
        /// Set once at construction and may be null; it is passed in as given.
        /// </summary>
        public virtual ILengthFieldInfo LengthFieldInfo { get; private set; }

        public StructureDescriptor(string shortName, string longName, string description, ICategory category, ILengthFieldInfo lengthFieldInfo)
            : base(shortName, longName, description, category)
        {
            this.LengthFieldInfo = lengthFieldInfo;
        }

        /// <summary>
        /// A structure without a length field.
        /// </summary>
        public StructureDescriptor(string shortName, string longName, string description, ICategory category)
            : this(shortName, longName, description, category, null)
        {
        }

        /// <summary>
        /// For descriptors that override the properties instead of passing their values.
        /// </summary>
        protected StructureDescriptor()
        {
        }
    }
}
