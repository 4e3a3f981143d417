/*
 * Represents the reply to the multicast-group add message with ID 280. It adds no fields of its
 * own, so Pack, Unpack, GetByteLength and Equals all defer to the base. On top of that it adds
 * cloning and a conversion into the matching delete reply.
 */
using System;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddTelbezoMulticastGroupsResponse : AddTelbezoMulticastGroupsResponseBase, IMessageResponse, ICloneable, IEquatable<AddTelbezoMulticastGroupsResponse>
    {
        public AddTelbezoMulticastGroupsResponse() { }

        /// <summary>
        /// Must agree with the ID 280 that AddTelbezoMulticastGroupsDescriptor registers for this
        /// request and response pair.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)280; } }

        #region IEquatable
        public Boolean Equals(AddTelbezoMulticastGroupsResponse other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }

        #endregion

        #region Packing
        public override void Pack(BinaryWriter writer)
        { base.Pack(writer); }

        public override void Unpack(BinaryReader reader)
        { base.Unpack(reader); }

        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Builds a new response and copies into it only a clone of TargetPort, the one field the
        /// descriptor lists for responses.
        /// </summary>
        public AddTelbezoMulticastGroupsResponse Clone()
        {
            AddTelbezoMulticastGroupsResponse newInstance = new AddTelbezoMulticastGroupsResponse();
            newInstance.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return newInstance;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Gives the delete response a clone of TargetPort rather than sharing this response's
        /// reference.
        /// </summary>
        public DeleteTelbezoMulticastGroupsResponse ToDeleteResponse()
        {
            DeleteTelbezoMulticastGroupsResponse response = new DeleteTelbezoMulticastGroupsResponse();
            response.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            return response;
        }
    }
}
