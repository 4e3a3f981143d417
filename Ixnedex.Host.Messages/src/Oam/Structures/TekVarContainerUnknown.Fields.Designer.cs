using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekVarContainerUnknown_LeafFieldDescriptor
        : FieldDescriptor<UInt16, TekVarContainerUnknown>
    {
        public TekVarContainerUnknown_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override UInt16 GetValue(TekVarContainerUnknown parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(TekVarContainerUnknown parent, UInt16 value)
        {
            parent.Leaf = value;
        }
    }
    
    internal class TekVarContainerUnknown_WidthFieldDescriptor
        : FieldDescriptor<Byte, TekVarContainerUnknown>
    {
        public TekVarContainerUnknown_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        public override Boolean CanSetValue
        {
            get { return false; }
        }

        public override Byte GetValue(TekVarContainerUnknown parent)
        {
            return parent.Width;
        }

        
    }
    
    internal class TekVarContainerUnknown_ValueFieldDescriptor
        : FieldDescriptor<BoundedList<Byte>, TekVarContainerUnknown>
    {
        public TekVarContainerUnknown_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(null, null, null, null);
        }

        public override BoundedList<Byte> GetValue(TekVarContainerUnknown parent)
        {
            return parent.Value;
        }

        public override void SetValue(TekVarContainerUnknown parent, BoundedList<Byte> value)
        {
            parent.Value = value;
        }

        public override Boolean GetHasValue(TekVarContainerUnknown parent)
        {
            return parent.HasValue;
        }
        
    }
}
