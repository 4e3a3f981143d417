/*
 * Describes ReadOnuI2cDeviceResponse's returned bytes to the message framework so they can be
 * shown and edited by name. The list descriptor displays the data in hex and links a read-only
 * descriptor that reports the list's length. Both descriptors read values straight from the
 * response object.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.Linq;
using System.Xml.XPath;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor : FieldDescriptor<UInt16, ReadOnuI2cDeviceResponse>
    {
        public ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor()
            : base("ReturnedDataCount", "Returned Data Count", "Number of elements in Returned Data") { }

        /// <summary>
        /// The count comes from the list's length, so it can be read but not set directly.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }

        public override UInt16 GetValue(ReadOnuI2cDeviceResponse parent) { return parent.ReturnedDataCount; }
    }

    internal class ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Byte>, ReadOnuI2cDeviceResponse>
    {
        public ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor()
            : base("ReturnedData", "Returned Data", "Data returned from the I2C device") { }

        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

        /// <summary>
        /// Both bounds are null, so this descriptor places no entry limits on the list. The count
        /// descriptor tells the framework where the element count comes from.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<Byte>((Int32?)null, (Int32?)null, new ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor(), null); }

        public override Ixnedex.Host.MessageFramework.BoundedList<Byte> GetValue(ReadOnuI2cDeviceResponse parent) { return parent.ReturnedData; }

        public override void SetValue(ReadOnuI2cDeviceResponse parent, Ixnedex.Host.MessageFramework.BoundedList<Byte> value) { parent.ReturnedData = value; }
    }
}
