using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// One FN sends request to other FN to get IGMP VLAN provisioning for specified ONU. FN receives the request, check the IGMP VLAN provision data locally and send response to the sender. This message is valid for both Functions.
	/// </summary>
	public class GetOnuIgmpVlanProvisioningResponse : GetOnuIgmpVlanProvisioningResponseBase, IMessageResponse, IEquatable<GetOnuIgmpVlanProvisioningResponse>, ICloneable
	{
		/// <summary>
		/// Creates a new instance of the GetOnuIgmpVlanProvisioningResponse message type.
		/// </summary>
		public GetOnuIgmpVlanProvisioningResponse() : base() {}

		/// <summary>
		/// This must equal the request's ID 0xD3 for the pair to match.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0xD3; } }

		#region GetOnuIgmpVlanProvisioningResponse Equals methods

		/// <summary>
		/// Compares a <see cref="GetOnuIgmpVlanProvisioningResponse"/> object with another for equality.
		/// </summary>
		public bool Equals(GetOnuIgmpVlanProvisioningResponse other)
		{
			if (other == null) {return false;}
			return (base.Equals(other));
		}
		#endregion

		/// <summary>
		/// Serializes this object's values into a binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes binary reader's values into this object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
        /// It Retrieves the total number of byte arrays that can be packed thas message
        /// </summary>
        public override	int GetByteLength()
        {
			int l = base.GetByteLength();
			return l;
		}

		#region ICloneable Members

		/// <summary>
		/// Creates an exact replica of this object. All members are cloned.
		/// </summary>
		public GetOnuIgmpVlanProvisioningResponse Clone()
		{
			GetOnuIgmpVlanProvisioningResponse obj = new GetOnuIgmpVlanProvisioningResponse();
			obj.Onu = this.Onu.Clone();
			obj.ActionForUnmanaged = this.ActionForUnmanaged;
			// The list is cloned so that the copy does not share entries with this response.
			obj.Vlans = this.Vlans.Clone();
			return obj;
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
        /// It converts this message to an equal request message
        /// </summary>
        public SetOnuIgmpVlanProvisioningRequest ToSetRequest()
        {
			// The Set request receives all of the response's values, so a reply that was read can
			// be sent back as a Set.
			SetOnuIgmpVlanProvisioningRequest ret = new SetOnuIgmpVlanProvisioningRequest();
			ret.Onu = this.Onu.Clone();
			ret.ActionForUnmanaged = this.ActionForUnmanaged;
			ret.Vlans = this.Vlans.Clone();
			return ret;
		}
	} // end of class GetOnuIgmpVlanProvisioningResponse
} // end of namespace Ixnedex.Host.Messages.Tip
