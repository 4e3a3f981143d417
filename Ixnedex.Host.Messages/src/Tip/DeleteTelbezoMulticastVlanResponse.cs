/*
 * Reply to the multicast VLAN delete, sharing message ID 278 with the request. Its layout,
 * packing, length and equality come from GetTelbezoMulticastVlanRequestBase. The request's
 * SendResult compares this reply's TargetPort with the one that was sent. Besides cloning, it
 * converts into the matching get request and add response, each time copying TargetPort through
 * its Clone method.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to the VLAN delete; its layout comes from GetTelbezoMulticastVlanRequestBase and carries
    /// TargetPort for the ID check.
    /// </summary>
    public class DeleteTelbezoMulticastVlanResponse :
          GetTelbezoMulticastVlanRequestBase,
          IMessageResponse,
          IMessagePart,
          IBytePackable,
          IPackable,
          IHasByteLength,
          ICloneable,
          IEquatable<DeleteTelbezoMulticastVlanResponse>
    {
        public DeleteTelbezoMulticastVlanResponse()
        {
        }

        // IMessagePart Members
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 278;
            }
        }

        // IEquatable Members
        public bool Equals(DeleteTelbezoMulticastVlanResponse other)
        {
            if ((object)other == null)
                return false;

            return
                base.Equals(other);
        }

        // IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // Adds nothing after the base's data, so Pack, Unpack and GetByteLength all mirror the
            // base layout.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = 0;
            length += base.GetByteLength();
            return length;
        }

        // ICloneable Members
        public new DeleteTelbezoMulticastVlanResponse Clone()
        {
            // TargetPort is copied through its Clone method and cast back, instead of assigning
            // the same reference to the copy.
            DeleteTelbezoMulticastVlanResponse clone = new DeleteTelbezoMulticastVlanResponse();
            clone.TargetPort = (Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        public GetTelbezoMulticastVlanRequest ToGetRequest()
        {
            // Builds a GetTelbezoMulticastVlanRequest for the same port, copying TargetPort the
            // same way as Clone.
            GetTelbezoMulticastVlanRequest clone = new GetTelbezoMulticastVlanRequest();
            clone.TargetPort = (Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return clone;
        }

        public AddTelbezoMulticastVlanResponse ToAddResponse()
        {
            // Builds an AddTelbezoMulticastVlanResponse for the same port, with TargetPort copied
            // the same way.
            AddTelbezoMulticastVlanResponse clone = new AddTelbezoMulticastVlanResponse();
            clone.TargetPort = (Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return clone;
        }

    }
}
