/*
 * Presents BeltaraObjectContextBridgePort to the message framework as one PortNumber field,
 * accessed through the field descriptor below.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraObjectContextBridgePortDescriptor : StructureDescriptor<BeltaraObjectContextBridgePort>
    {
        public BeltaraObjectContextBridgePortDescriptor()
            : base("BeltaraObjectContextBridgePort", "Beltara Object Context Bridge Port", "", Categories.Misc, null)
        { }

        #region IMessageDescriptor
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The array has one entry, since PortNumber is the only field the structure adds after
            // its base. It takes one byte when present.
            IFieldDescriptor[] fields = { 
					new BeltaraObjectContextBridgePort_PortNumberFieldDescriptor() //* Single Byte value that identifies a port number on the 7120 (or compatible device). Range is 0 to 255. For a 3120 value is typically 0 - 3.
										};
            return fields;
        }
        #endregion
    }

    #region Message Field Descriptors
    #region PortNumber
    /// <summary>
    /// Maps PortNumber as a Byte, so values run from 0 to 255. GetHasValue forwards HasPortNumber,
    /// which turns false once lengthCache is 128 or more; the byte is then neither packed nor
    /// unpacked.
    /// </summary>
    internal class BeltaraObjectContextBridgePort_PortNumberFieldDescriptor : FieldDescriptor<Byte, BeltaraObjectContextBridgePort>
    {
        public BeltaraObjectContextBridgePort_PortNumberFieldDescriptor()
            : base("PortNumber", "Port Number", "")
        { }

        public override Byte GetValue(BeltaraObjectContextBridgePort parent)
        { return parent.PortNumber; }

        public override void SetValue(BeltaraObjectContextBridgePort parent, Byte value)
        { parent.PortNumber = value; }

        /// <inheritdoc />
        public override Boolean GetHasValue(BeltaraObjectContextBridgePort parent)
        { return parent.HasPortNumber; }
    }
    #endregion
    #endregion
}
