/*
 * Lets the framework read and set the EtherType of a TelbezoVlanElement as a 16-bit value.
 */
using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanElement_EtherTypeFieldDescriptor
                    :
                    FieldDescriptor<UInt16, TelbezoVlanElement >
    {
        #region Construction
        public TelbezoVlanElement_EtherTypeFieldDescriptor()
            :
            base(shortName: "EtherType",
                 longName: "EtherType",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override UInt16 GetValue(TelbezoVlanElement parent)
        {
            return parent.EtherType;
        }

        public override void SetValue(TelbezoVlanElement parent, UInt16 value)
        {
            // Sets through the EtherType property, which raises PropertyChanged only when the
            // value differs from the current one.
            parent.EtherType = value;
        }
        #endregion
    }
}
