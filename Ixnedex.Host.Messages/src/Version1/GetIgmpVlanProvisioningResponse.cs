using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response half of the IGMP VLAN provisioning exchange; all fields and their wire format come
    /// from the base class, so this type only adds identity, cloning and conversion to a set
    /// request.
    /// </summary>
    public class GetIgmpVlanProvisioningResponse : GetIgmpVlanProvisioningResponseBase, IMessageResponse, ICloneable, IEquatable<GetIgmpVlanProvisioningResponse>
    {
        #region Constructors
        public GetIgmpVlanProvisioningResponse()
        {
        }
        #endregion

        #region IMessagePart overrides
        /// <summary>
        /// Explicit so the ID is tied to the interface; it shares the enum value with the request,
        /// which is how the two are paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)ExtendedMessageID.GetIgmpVlanProvisioning; } }
        #endregion

        #region IEquatable<GetIgmpVlanProvisioningResponse> Members

        public bool Equals(GetIgmpVlanProvisioningResponse other)
        {
            if ((object)other == null) return false;

            // Only a null guard is added here; field comparison is left entirely to the base.
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes the packet to a memory writer based on the packed data object values.
        /// </summary>
        /// <param name="writer">The writer to copy the request to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Reads the packet from a memory reader and sets the values in this packed data object.
        /// </summary>
        /// <param name="reader">The reader to copy the request from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Calculates the length of the packet in bytes when packed.
        /// Must be equal to the number of bytes created when Pack() is called. Must not account for TPID/LPID.
        /// Must always be equivalent to the length of the Request/ResponseBase base class PackLength
        /// </summary>
        /// <returns>The length of the packet in bytes.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion       

        #region ICloneable Members

        /// <summary>
        /// Returns a deep copy of this class's values.
        /// </summary>
        /// <returns>A deep copy of this class.</returns>
        public GetIgmpVlanProvisioningResponse Clone()
        {
            GetIgmpVlanProvisioningResponse retVal = new GetIgmpVlanProvisioningResponse();
            retVal.FcfsPoolSizeKbps = FcfsPoolSizeKbps;
            retVal.FcfsAlarmSet = FcfsAlarmSet;
            retVal.FcfsAlarmClear = FcfsAlarmClear;
            // Vlans is cloned so edits to the copy do not reach the list held by this response;
            // the scalar fields are plain values.
            retVal.Vlans = Vlans.Clone();
            return retVal;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region ToSetRequest
        /// <summary>
        /// Returns a SetIgmpVlanProvisioningRequest that is a deep copy of this class's values.
        /// </summary>
        /// <returns>A SetIgmpVlanProvisioningRequest that is a deep copy of this class.</returns>
        public SetIgmpVlanProvisioningRequest ToSetRequest()
        {
            // Carries every readable field into a set request so a reading can be sent back
            // unchanged; Vlans is cloned for the same reason as in Clone.
            return new SetIgmpVlanProvisioningRequest()
            {
                FcfsPoolSizeKbps = FcfsPoolSizeKbps,
                FcfsAlarmSet = FcfsAlarmSet,
				FcfsAlarmClear = FcfsAlarmClear,
				Vlans = Vlans.Clone(),
            };
        }
        #endregion

    }
}
