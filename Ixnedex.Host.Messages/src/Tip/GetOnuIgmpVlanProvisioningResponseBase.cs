using System;
using System.Collections.Generic;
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
	public class GetOnuIgmpVlanProvisioningResponseBase : PackableNotifyBase, IEquatable<GetOnuIgmpVlanProvisioningResponseBase>
	{
		// Variables to provide access via public interfaces
		MacAddress onu;
		/// <summary>
		/// Discard is the default until a value is set or unpacked.
		/// </summary>
		OnuIgmpVlanGroupAction actionForUnmanaged;
		/// <summary>
		/// The list starts with the BoundedList default bounds; the Vlans setter later requires any
		/// replacement list to have the same bounds.
		/// </summary>
		BoundedList<OnuOneIgmpVlan> vlans;

		/// <summary>
		/// Creates a new instance of GetOnuIgmpVlanProvisioningResponseBase
		/// </summary>
		public GetOnuIgmpVlanProvisioningResponseBase()
		{
			this.onu = new MacAddress();
			this.actionForUnmanaged = OnuIgmpVlanGroupAction.Discard;
			this.vlans = new BoundedList<OnuOneIgmpVlan>();
		}

		/// <summary>
		/// Creates a new instance of GetOnuIgmpVlanProvisioningResponseBase. VlansCount is implicitly the length of the parameter. Vlans must have a length of at least MinEntries and at most MaxEntries or a ArgumentException will be thrown.
		/// </summary>
		public GetOnuIgmpVlanProvisioningResponseBase(MacAddress onu, OnuIgmpVlanGroupAction actionForUnmanaged, IEnumerable<OnuOneIgmpVlan> vlans) : this()
		{
			this.Onu = onu;
			this.ActionForUnmanaged = actionForUnmanaged;
			// AddRange enforces the list bounds, which is where the ArgumentException for too many
			// or too few entries comes from.
			this.Vlans.AddRange(vlans);
		}

		/// <summary>
		/// Creates a new instance of GetOnuIgmpVlanProvisioningResponseBase. VlansCount is implicitly the length of the parameter. Vlans must have a length of at least MinEntries and at most MaxEntries or a ArgumentException will be thrown.
		/// </summary>
		public GetOnuIgmpVlanProvisioningResponseBase(MacAddress onu, OnuIgmpVlanGroupAction actionForUnmanaged, params OnuOneIgmpVlan[] vlans) : this()
		{
			this.Onu = onu;
			this.ActionForUnmanaged = actionForUnmanaged;
			this.Vlans.AddRange(vlans);
		}

		/// <summary>
		/// MAC address of the given ONU.
		/// </summary>
		public MacAddress Onu
        {
			get { return onu; }
			set {
				if (value == this.Onu)
                {
					return;
				}
				if (value == null) {throw new ArgumentNullException();}
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		/// <summary>
		/// ACTION_FOR_UNMANAGED_GROUP field.
		/// </summary>
		public OnuIgmpVlanGroupAction ActionForUnmanaged
        {
			get { return actionForUnmanaged; }
			set {
				if (value == this.ActionForUnmanaged)
                {
					return;
				}
				actionForUnmanaged = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ActionForUnmanaged"));
			}
		}

		/// <summary>
		/// Number of VLANs in this structure.
		/// </summary>
		public byte VlansCount { get { return (byte)this.Vlans.Count; } }

		/// <summary>
		/// Per IGMP VLAN information.
		/// </summary>
		public BoundedList<OnuOneIgmpVlan> Vlans
        {
			get { return vlans; }
			set {
				if (value == this.Vlans) {return;}
				if (value == null) {throw new ArgumentNullException();}
				// A replacement list must keep the same minimum and maximum bounds, so the entry
				// limits cannot be changed by swapping lists.
				if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries) 
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				vlans = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
			}
		}

		#region GetOnuIgmpVlanProvisioningResponseBase Equals methods

		/// <summary>
		/// Compares a <see cref="GetOnuIgmpVlanProvisioningResponseBase"/> object with another for equality.
		/// </summary>
		public bool Equals(GetOnuIgmpVlanProvisioningResponseBase other)
		{
			if (other == null) {return false;}
			return (this.Onu.Equals(other.Onu) && this.ActionForUnmanaged.Equals(other.ActionForUnmanaged) && this.Vlans.EntriesEqual(other.Vlans));
		}
		#endregion

		/// <summary>
		/// Serializes this object's values into a binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Onu.Pack(writer);
			// Wire order is MAC, one action byte, the count byte, then the entries; Unpack reads
			// them in this same order.
			writer.Write((byte)this.ActionForUnmanaged);
			writer.Write(this.VlansCount);
			// Pack the entries
			for (int i = 0; i < this.Vlans.Count; ++i)
			{
				this.Vlans[i].Pack(writer);
			}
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
			try
            {
				this.ActionForUnmanaged = (OnuIgmpVlanGroupAction)reader.ReadByte();
			}
			catch (Exception)
            {
				throw new MessageUnpackException("ActionForUnmanaged");
			}
			// The count is read before the entries, so it decides how many entries are read.
			byte vlansCountUnpacked = 0;
			try
            {
				vlansCountUnpacked = reader.ReadByte();
			}
			catch (Exception)
            {
				throw new MessageUnpackException("VlansCount");
			}
			// Unpack the entries
			try
            {
				// Existing entries are cleared first so that decoding a message replaces the list
				// rather than adding to it.
				this.Vlans.Clear();
				// A count of zero reads no entries and leaves the list empty.
				while (this.Vlans.Count < vlansCountUnpacked)
				{
					OnuOneIgmpVlan tmp = new OnuOneIgmpVlan();
					tmp.Unpack(reader);
					this.Vlans.Add(tmp);
				}
			}
			catch(MessageUnpackException mue)
			{
				throw new MessageUnpackException("Vlans", mue.FailurePath);
			}
		}

		/// <summary>
        /// It Retrieves the total number of byte arrays that can be packed thas message
        /// </summary>
        public virtual	int GetByteLength()
        {
			int l = 0;
			l += 6; // length of MacAddress type onu
			l += 1; // sizeof enumerated type OnuIgmpVlanGroupAction
			// This byte is the VLAN count.
			l += 1;
			// Each entry is counted as 5 bytes, for example 3 VLANs give 6 + 1 + 1 + 15 = 23
			// bytes.
			l += 5 * this.Vlans.Count; // sizeof OnuOneIgmpVlan
			return l;
		}
	} // end of class GetOnuIgmpVlanProvisioningResponseBase
} // end of namespace Ixnedex.Host.Messages.Tip
