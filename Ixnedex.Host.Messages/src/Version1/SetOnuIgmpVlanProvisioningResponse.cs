using System;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// SetOnuIgmpVlanProvisioningResponse Message Response
    /// </summary>
	public class SetOnuIgmpVlanProvisioningResponse : GetOnuIgmpVlanProvisioningRequestBase, IMessageResponse, IEquatable<SetOnuIgmpVlanProvisioningResponse>
    {

        /// <summary>
        /// Constructs a new SetOnuIgmpVlanProvisioningResponse Message
        /// </summary>
        public SetOnuIgmpVlanProvisioningResponse()
        {
        }

        // Sets the message ID field for the response to "SetOnuIgmpVlanProvisioning"
        ushort IMessagePart.MessageID { get { return 212; } }

        /// <summary>
        /// Indicates if the contents of this SetOnuIgmpVlanProvisioningResponse are equivalent to those of another
        /// </summary>
        /// <param name="other">Another SetOnuIgmpVlanProvisioningResponse object to compare this SetOnuIgmpVlanProvisioningResponse to</param>
        /// <returns>Returns true if the contents of this SetOnuIgmpVlanProvisioningResponse are equivalent to those of another SetOnuIgmpVlanProvisioningResponse</returns>
		public bool Equals(SetOnuIgmpVlanProvisioningResponse other)
        {
            // Null is never equal; other comparison is left to the base.
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        // Packs this message into a binary format suitable for transporting to an OLT
		public override void Pack(BinaryWriter writer)
        {
            // The set response uses the get request layout, which holds only the ONU address.
            base.Pack(writer);
        }

        // Unpacks this message from a binary format suitable for transporting to an OLT
        // Since messages are the final part of a packet, a goal of this method is to read everything
  		public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        // Provides the amount of bytes this message will consume when formatted for Tabula.
        //
        // WARNING: If a field's length cannot be determined from its datum, it will be unpacked
        //          This means if field elements don't have static byte lengths, you can receive unexpected behavior if not all array elements are present
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Creates a deep copy of this SetOnuIgmpVlanProvisioningResponse
        /// </summary>
        /// <returns>A deep copy of this SetOnuIgmpVlanProvisioningResponse</returns>
		public SetOnuIgmpVlanProvisioningResponse Clone()
        {
            SetOnuIgmpVlanProvisioningResponse clone = new SetOnuIgmpVlanProvisioningResponse();
            // Only Onu exists on this layout, so it is the whole copy.
            clone.Onu = Onu.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts the SetOnuIgmpVlanProvisioningResponse to its request counterpart
        /// </summary>
        /// <returns>A GetOnuIgmpVlanProvisioningRequest holding a deep copy of this SetOnuIgmpVlanProvisioningResponse's fields</returns>
        public Version1.GetOnuIgmpVlanProvisioningRequest ToGetRequest()
        {
            // The reply holds just the ONU, which is exactly what a get request needs to read the
            // provisioning back.
            Version1.GetOnuIgmpVlanProvisioningRequest clone = new Version1.GetOnuIgmpVlanProvisioningRequest();
            clone.Onu = Onu.Clone();
            return clone;

        }
    }

    /// <summary>
    /// Descriptive object for the SetOnuIgmpVlanProvisioning message
    /// </summary>
    internal class SetOnuIgmpVlanProvisioningDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a new descriptor object for the SetOnuIgmpVlanProvisioning message
        /// </summary>
        public SetOnuIgmpVlanProvisioningDescriptor()
            : base(typeof(SetOnuIgmpVlanProvisioningRequest), typeof(SetOnuIgmpVlanProvisioningResponse), 212, "SetOnuIgmpVlanProvisioning", "Set ONU IGMP VLAN Provisioning", "ONU IGMP VLAN provsioning", Categories.Igmp)
        {
        }

        #region Convertible Messages
        /// <summary>
        /// Obtains descriptive objects for message converters from SetOnuIgmpVlanProvisioning to another message type
        /// For example a SetOnuIgmpVlanProvisioning message could be sent to a target to see if it exists, or to a database to store it's information.
        /// **This is blindly assuming that the target supports retrieving**
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The request converts to the get response (message 211), not a get request,
                // because it holds the full provisioning data.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuIgmpVlanProvisioningRequest, GetOnuIgmpVlanProvisioningResponse>("Get ONU IGMP VLAN Provisioning Response", 211, ToGetResponse),
                };
            }
        }

        /// <summary>
        /// Obtains descriptive objects for message converters from a retrieved SetOnuIgmpVlanProvisioning to another message type
        /// For example this could be used to take a retrieved version and put it a database.
        /// **This is blindly assuming that the target supports retrieving**
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuIgmpVlanProvisioningResponse, GetOnuIgmpVlanProvisioningRequest>("Get ONU IGMP VLAN Provisioning Request", 211, ToGetRequest),
                };
            }
        }

        /// <summary>
        /// Static wrappers give the converters delegates over the instance conversions.
        /// </summary>
        private static Version1.GetOnuIgmpVlanProvisioningResponse ToGetResponse(SetOnuIgmpVlanProvisioningRequest source) { return source.ToGetResponse(); }
        private static Version1.GetOnuIgmpVlanProvisioningRequest ToGetRequest(SetOnuIgmpVlanProvisioningResponse source) { return source.ToGetRequest(); }

        #endregion

        #region Message Fields

        /// <summary>
        /// Retrieves the field descriptor objects for every field in SetOnuIgmpVlanProvisioning
        /// </summary>
        /// <returns>All field descriptor objects for SetOnuIgmpVlanProvisioning</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // VlansCount is described apart from Vlans so tooling can show the count that comes
            // before the list on the wire.
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),

                new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor(),

                new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),

                new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor(),

            };
        }

        /// <summary>
        /// Retrieves the field descriptor objects for every field in the ID for SetOnuIgmpVlanProvisioning
        /// </summary>
        /// <returns>All field descriptor objects for SetOnuIgmpVlanProvisioning which belong to the ID</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the sole ID field and the only one SendResult checks.
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),

            };
        }

        /// <summary>
        /// Retrieves the field descriptor objects for every field in the Request for SetOnuIgmpVlanProvisioning
        /// </summary>
        /// <returns>All field descriptor objects for SetOnuIgmpVlanProvisioning which belong to the Request</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),

                new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor(),

                new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),

                new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor(),

            };
        }

        /// <summary>
        /// Retrieves the field descriptor objects for every field in the Response for SetOnuIgmpVlanProvisioning
        /// </summary>
        /// <returns>All field descriptor objects for SetOnuIgmpVlanProvisioning which belong to the Response</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the ONU ID, matching the get request layout it derives
            // from.
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),

            };
        }


        #endregion
    }
}
