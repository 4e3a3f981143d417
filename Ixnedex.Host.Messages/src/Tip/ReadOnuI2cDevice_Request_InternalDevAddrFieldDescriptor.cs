/*
 * Describes ReadOnuI2cDeviceRequest's InternalDevAddr byte list to the message framework,
 * displaying it in hex. The descriptor reads and writes the list on the request, and its list info
 * caps the list at 256 entries. That list info also ties in
 * ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor as the count field.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.Xml.XPath;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Byte>, ReadOnuI2cDeviceRequest>
    {
        public ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor()
            : base("InternalDevAddr", "Internal Dev Addr", "I2C internal device address") { }

        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

        /// <summary>
        /// The minimum is left null and the maximum is 256, matching the upper bound
        /// ReadOnuI2cDeviceUtil gives the same list.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<Byte>((Int32?)null, 256, new ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor(), null); }

        public override Ixnedex.Host.MessageFramework.BoundedList<Byte> GetValue(ReadOnuI2cDeviceRequest parent) { return parent.InternalDevAddr; }

        public override void SetValue(ReadOnuI2cDeviceRequest parent, Ixnedex.Host.MessageFramework.BoundedList<Byte> value) { parent.InternalDevAddr = value; }
    }
}
