/*
 * Defines message 91's response, with Onu, Alerts and their packing inherited from
 * GetOnuGpioModeResponseBase. Clone copies both fields. ToSetRequest turns a response that was
 * read into a SetOnuGpioModeRequest, so the same Alerts value can be sent back to the same ONU.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using System.ComponentModel;

    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    [TypeConverter(typeof(ExpandableObjectConverter))]    public class GetOnuGpioModeResponse : GetOnuGpioModeResponseBase, IMessageResponse, IEquatable<GetOnuGpioModeResponse>
    {
        public GetOnuGpioModeResponse()
            : base()
        { }
        
        /// <summary>
        /// Uses the same ID as GetOnuGpioModeRequest so the framework can pair the two.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 91; } }
        
        public bool Equals(GetOnuGpioModeResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Packing, unpacking and length add nothing to the base class, so the layout stays defined
        /// there.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int rv = base.GetByteLength();
            return rv;
        }

        /// <summary>
        /// Onu goes through MacAddress.Clone, while Alerts is a value type copied directly.
        /// </summary>
        public GetOnuGpioModeResponse Clone()
        {
            GetOnuGpioModeResponse result = new GetOnuGpioModeResponse();
            result.Onu = this.Onu.Clone();
            result.Alerts = this.Alerts;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Fills both fields of the Set request; the descriptor's response converter calls this.
        /// </summary>
        public SetOnuGpioModeRequest ToSetRequest()
        {
            SetOnuGpioModeRequest result = new SetOnuGpioModeRequest();
            result.Onu = this.Onu.Clone();
            result.Alerts = this.Alerts;
            return result;
        }
    }
}
