using System;
using System.IO;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// One FN sends request to other FN to get IGMP VLAN provisioning for specified ONU. FN receives the request, check the IGMP VLAN provision data locally and send response to the sender. This message is valid for both Functions.
	/// </summary>
	public class GetOnuIgmpVlanProvisioningRequestBase : PackableNotifyBase, IEquatable<GetOnuIgmpVlanProvisioningRequestBase>
	{
		// Variables to provide access via public interfaces
		MacAddress onu;

		/// <summary>
		/// Creates a new instance of GetOnuIgmpVlanProvisioningRequestBase
		/// </summary>
		public GetOnuIgmpVlanProvisioningRequestBase()
		{
			// A default MAC is created so Onu is never null and Pack and Equals can run on a fresh
			// request.
			this.onu = new MacAddress();
		}

		/// <summary>
		/// Creates a new instance of GetOnuIgmpVlanProvisioningRequestBase
		/// </summary>
		public GetOnuIgmpVlanProvisioningRequestBase(MacAddress onu) : this()
		{
			// This goes through the property setter, so a null argument throws
			// ArgumentNullException.
			this.Onu = onu;
		}

		/// <summary>
		/// MAC address of the given ONU.
		/// </summary>
		public MacAddress Onu
        {
			get { return onu; }
			set {
				// Assigning the same instance returns early and raises no PropertyChanged.
				if (value == this.Onu)
                {
					return;
				}
				if (value == null) {throw new ArgumentNullException();}
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		#region GetOnuIgmpVlanProvisioningRequestBase Equals methods

		/// <summary>
		/// Compares a <see cref="GetOnuIgmpVlanProvisioningRequestBase"/> object with another for equality.
		/// </summary>
		public bool Equals(GetOnuIgmpVlanProvisioningRequestBase other)
		{
			if (other == null) {return false;}
			return (this.Onu.Equals(other.Onu));
		}
		#endregion

		/// <summary>
		/// Serializes this object's values into a binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Only the ONU MAC is sent; the body of this request is just the 6-byte address.
			this.Onu.Pack(writer);
		}

		/// <summary>
		/// Deserializes binary reader's values into this object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
            {
				this.Onu.Unpack(reader);
			}
			catch (Exception)
            {
				throw new MessageUnpackException("Onu");
			}
		}

		/// <summary>
        /// It Retrieves the total number of byte arrays that can be packed thas message
        /// </summary>
        public virtual	int GetByteLength()
        {
			int l = 0;
			// This must match what MacAddress.Pack writes; if it changes, this length becomes
			// wrong.
			l += 6; // length of MacAddress type mac
			return l;
		}
	} // end of class GetOnuIgmpVlanProvisioningRequestBase
} // end of namespace Ixnedex.Host.Messages.Tip
