using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekVarContainerEnd_UnknownFieldDescriptor
        : FieldDescriptor<BoundedList<Byte>, TekVarContainerEnd>
    {
        public TekVarContainerEnd_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(null, null, null, null);
        }

        public override BoundedList<Byte> GetValue(TekVarContainerEnd parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TekVarContainerEnd parent, BoundedList<Byte> value)
        {
            parent.Unknown = value;
        }
        
    }
}
