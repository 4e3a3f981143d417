/*
 * The concrete response for message 0x00cd, which the send methods of GetOnuPortVlanRequest create
 * empty and fill when the reply is unpacked. Packing, length and equality come from
 * GetOnuPortVlanResponseBase. This class adds the message ID, a typed deep copy, and conversion to
 * a Set ONU Port VLAN request.
 */
using System;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message 0x00cd
    /// </summary>
    public class GetOnuPortVlanResponse : GetOnuPortVlanResponseBase,
        Ixnedex.Host.MessageFramework.IMessageResponse,
        IEquatable<GetOnuPortVlanResponse>
    {
        #region Constructors

        /// <summary>
        /// Creates a new message with default settings.
        /// </summary>
        public GetOnuPortVlanResponse()
        {
        }

        #endregion

        #region Message Section

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 
            0x00cd; } }

        #endregion

        #region Equals

        /// <summary>
        /// Returns false for null. Otherwise every field is compared through the base class,
        /// including the Vlans entries.
        /// </summary>
        public bool Equals(GetOnuPortVlanResponse other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region Pack/Unpack functions

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region GetByteLength

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Creates a deep copy of the message and its contents, returning it as a GetOnuPortVlanResponse object
        /// </summary>
        public new GetOnuPortVlanResponse Clone()
        {
            // The enum values Opts and the two policies are copied as values, and the other fields
            // are cloned, so the copy shares no mutable object with the source.
            GetOnuPortVlanResponse copy = new GetOnuPortVlanResponse();
            copy.OnuPort = OnuPort.Clone();
            copy.Opts = Opts;
            copy.IngressPolicy = IngressPolicy;
            copy.EgressPolicy = EgressPolicy;
            copy.PortDefaultVlan = PortDefaultVlan.Clone();
            copy.Vlans = Vlans.Clone();
            return copy;
        }

        #region ICloneable Interface

        /// <summary>
        /// The ICloneable form returns the same typed deep copy, typed as object.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #endregion

        #region Custom converter functions

        /// <summary>
        //// Creates a SetOnuPortVlanRequest from the current instance.
        /// </summary>
        public SetOnuPortVlanRequest ToSetRequest()
        {
            // Copies each response field into a new Set request, and the Vlans entries are cloned
            // rather than shared.
            SetOnuPortVlanRequest request = new SetOnuPortVlanRequest();
            request.OnuPort = OnuPort.Clone();
            request.Opts = Opts;
            request.IngressPolicy = IngressPolicy;
            request.EgressPolicy = EgressPolicy;
            request.PortDefaultVlan = PortDefaultVlan.Clone();
            request.Vlans = Vlans.Clone();

            return request;
        }

        #endregion
    }
}
