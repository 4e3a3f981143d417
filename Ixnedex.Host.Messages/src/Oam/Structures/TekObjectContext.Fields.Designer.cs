using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekObjectContextUnknown_UnknownFieldDescriptor
        : FieldDescriptor<BoundedList<Byte>, TekObjectContextUnknown>
    {
        public TekObjectContextUnknown_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(null, null, null, null);
        }

        public override BoundedList<Byte> GetValue(TekObjectContextUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TekObjectContextUnknown parent, BoundedList<Byte> value)
        {
            parent.Unknown = value;
        }
        
        public override Boolean GetHasValue(TekObjectContextUnknown parent) { return parent.HasUnknown; }
        
    }
}
