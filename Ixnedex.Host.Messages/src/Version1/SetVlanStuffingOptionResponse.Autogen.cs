using System;
using System.Xml.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set VLAN Stuffing option message response class.
    /// </summary>

    public class SetVlanStuffingOptionResponse : GetVlanStuffingOptionRequestBase, IMessageResponse, IEquatable<SetVlanStuffingOptionResponse>
    {
        /// <summary>
        /// Constructs a SetVlanStuffingOptionResponse.
        /// </summary>
        public SetVlanStuffingOptionResponse()
            : base()
        { }

        /// <summary>
        /// Gets the Message ID from the corresponding message descriptor.
        ///  See: MessageDescriptor.MessageID
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // This must equal the request's ID of 158 so that the reply matches its request.
            get { return 158; }
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current SetVlanStuffingOptionResponse.
        /// </summary>
        /// <param name="other">The other object to compare with</param>
        /// <returns></returns>
        public bool Equals(SetVlanStuffingOptionResponse other)
        {
            if((object)other == null) { return false; }

            // The response carries no fields, so equality reduces to a null check.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the message into the specified binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from the specified binary stream. This method overwrites all data in this message part with the data from the stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            
            return length;
        }

        /// <summary>
        /// Copy fields from this instance to a new instance.
        /// </summary>
        public SetVlanStuffingOptionResponse Clone()
        {
            // There are no fields to copy, so a new instance is a full clone.
            SetVlanStuffingOptionResponse newPart = new SetVlanStuffingOptionResponse();

            return newPart;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this response to a GetVlanStuffingOptionRequest
        /// </summary>
        /// <returns>Converted message part</returns>
        public GetVlanStuffingOptionRequest ToGetRequest()
        {
            // The set response maps to an empty get request, and both carry no fields.
            GetVlanStuffingOptionRequest result = new GetVlanStuffingOptionRequest();
            return result;
        }

    }
}
