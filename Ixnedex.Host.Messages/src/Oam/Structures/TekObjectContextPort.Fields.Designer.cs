using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekObjectContextPort_PortNumberFieldDescriptor
        : FieldDescriptor<Byte, TekObjectContextPort>
    {
        public TekObjectContextPort_PortNumberFieldDescriptor()
            : base("PortNumber", "Port Number", "")
        {
        }

        public override Byte GetValue(TekObjectContextPort parent)
        {
            return parent.PortNumber;
        }

        public override void SetValue(TekObjectContextPort parent, Byte value)
        {
            parent.PortNumber = value;
        }
        
        public override Boolean GetHasValue(TekObjectContextPort parent) { return parent.HasPortNumber; }
        
    }
}
