/*
 * Presents TaggedLabelUnknown to the message framework under the Misc category. It has no length
 * field and an empty field list, matching a class that carries no data beyond the base tag.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedLabelUnknownDescriptor : StructureDescriptor<TaggedLabelUnknown>
    {
        public override string ShortName
        {
            get { return "TaggedLabelUnknown"; }
        }

        public override string LongName
        {
            get { return "Tagged Label Unknown"; }
        }

        public override string Description
        {
            get { return "Unknown tagged label"; }
        }

        public override ICategory Category
        {
            get { return Categories.Misc; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// An empty array rather than null, so callers that enumerate the fields simply see none.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
            };
        }
    }
}
