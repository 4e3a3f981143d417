using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Holds the fields of the get-port-VLAN reply in wire order; the derived message class adds
	/// only the message ID, cloning and conversion.
	/// </summary>
	public class GetOnuPortVlanResponseBase : PackableNotifyBase, IEquatable<GetOnuPortVlanResponseBase>
	{
		/// <summary>
		/// Every reference field starts non-null so Pack, Equals and the setters can use them
		/// without null checks.
		/// </summary>
		public GetOnuPortVlanResponseBase() : base()
		{
			this.onuPort = new PortLabel();
			this.opts = OnuPortVlanOptions.None; //Enum
			this.ingressPolicy = OnuPortVlanPolicy.AllowAll; //Enum
			this.egressPolicy = OnuPortVlanPolicy.AllowAll; //Enum
			this.portDefaultVlan = new VlanTag();
			this.vlans = new BoundedList<OnuPortVlanSingle>();
		}

		/// <summary>
		/// The list is appended to the empty table built by this(), so the table keeps its own
		/// minimum and maximum entry bounds instead of taking the caller's collection.
		/// </summary>
		public GetOnuPortVlanResponseBase(
			PortLabel onuPort,
			OnuPortVlanOptions opts,
			OnuPortVlanPolicy ingressPolicy,
			OnuPortVlanPolicy egressPolicy,
			VlanTag portDefaultVlan,
			IEnumerable<OnuPortVlanSingle> vlans)
			: this()
		{
			// Going through the setters means a null port or default tag throws
			// ArgumentNullException here.
			OnuPort = onuPort;
			Opts = opts;
			IngressPolicy = ingressPolicy;
			EgressPolicy = egressPolicy;
			PortDefaultVlan = portDefaultVlan;
			Vlans.AddRange(vlans);
		}

		/// <summary>
		/// Same as the enumerable overload; calling it with no table entries gives an empty table.
		/// </summary>
		public GetOnuPortVlanResponseBase(
			PortLabel onuPort,
			OnuPortVlanOptions opts,
			OnuPortVlanPolicy ingressPolicy,
			OnuPortVlanPolicy egressPolicy,
			VlanTag portDefaultVlan,
			params OnuPortVlanSingle[] vlans)
			: this()
		{
			OnuPort = onuPort;
			Opts = opts;
			IngressPolicy = ingressPolicy;
			EgressPolicy = egressPolicy;
			PortDefaultVlan = portDefaultVlan;
			Vlans.AddRange(vlans);
		}

		/// <summary>
		/// Target ONU port
		/// </summary>
		public PortLabel OnuPort
		{
			get
			{
				return onuPort;
			}
			set
			{
				//Do nothing if no change
				if ((Object)value == (Object)OnuPort)
					return;
				//Throw an exception if someone tries to set a required field to null
				if (value == null)
					throw new ArgumentNullException();
				//Set the value
				onuPort = value;
				//Notify the system
				OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
			}
		}
		/// <summary>
		/// VLAN options bitmap
		/// </summary>
		public OnuPortVlanOptions Opts
		{
			get
			{
				return opts;
			}
			set
			{
				//Do nothing if no change
				if (value == Opts)
					return;
				//Set the value
				opts = value;
				//Notify the system
				OnPropertyChanged(new PropertyChangedEventArgs("Opts"));
			}
		}
		/// <summary>
		/// Ingress forwarding policy
		/// </summary>
		public OnuPortVlanPolicy IngressPolicy
		{
			get
			{
				return ingressPolicy;
			}
			set
			{
				//Do nothing if no change
				if (value == IngressPolicy)
					return;
				//Set the value
				ingressPolicy = value;
				//Notify the system
				OnPropertyChanged(new PropertyChangedEventArgs("IngressPolicy"));
			}
		}
		/// <summary>
		/// Egress forwarding policy
		/// </summary>
		public OnuPortVlanPolicy EgressPolicy
		{
			get
			{
				return egressPolicy;
			}
			set
			{
				//Do nothing if no change
				if (value == EgressPolicy)
					return;
				//Set the value
				egressPolicy = value;
				//Notify the system
				OnPropertyChanged(new PropertyChangedEventArgs("EgressPolicy"));
			}
		}
		/// <summary>
		/// Port default VLAN tag
		/// </summary>
		public VlanTag PortDefaultVlan
		{
			get
			{
				return portDefaultVlan;
			}
			set
			{
				//Do nothing if no change
				if (value == PortDefaultVlan)
					return;
				//Throw an exception if someone tries to set a required field to null
				if (value == null)
					throw new ArgumentNullException();
				//Set the value
				portDefaultVlan = value;
				//Notify the system
				OnPropertyChanged(new PropertyChangedEventArgs("PortDefaultVlan"));
			}
		}

		/// <summary>
		/// Number of elements in Vlans
		/// </summary>
		public UInt16 VlansCount { get { return (UInt16)Vlans.Count; } }
		/// <summary>
		/// Table of VLAN domain membership
		/// </summary>
		public BoundedList<OnuPortVlanSingle> Vlans
		{
			get
			{
				return vlans;
			}
			set
			{
				//Do nothing if no change
				if ((Object)value == (Object)Vlans)
					return;
				//Throw an exception if someone tries to set a required field to null
				if (value == null)
					throw new ArgumentNullException();
				//Throw an exception if someone tries set a value with incompatible min/max values
				if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				//Set the value
				vlans = value;
				//Notify the system
				OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
			}
		}

		private PortLabel onuPort;
		private OnuPortVlanOptions opts; //Enum
		private OnuPortVlanPolicy ingressPolicy; //Enum
		private OnuPortVlanPolicy egressPolicy; //Enum
		private VlanTag portDefaultVlan;
		private BoundedList<OnuPortVlanSingle> vlans;

        #region " IEquatable "
        /// <summary>
        /// The table is compared entry by entry rather than by reference, so two replies unpacked
        /// from the same bytes compare equal.
        /// </summary>
        public bool Equals(GetOnuPortVlanResponseBase other)
        {
            //Different object types cannot be equal
            if ((Object)other == null)
                return false;
            //Compare the fields
            return
                OnuPort.Equals(other.OnuPort) &&
                Opts.Equals(other.Opts) &&
                IngressPolicy.Equals(other.IngressPolicy) &&
                EgressPolicy.Equals(other.EgressPolicy) &&
                PortDefaultVlan.Equals(other.PortDefaultVlan) &&
                Vlans.EntriesEqual(other.Vlans);
        }
        #endregion
        #region " IBytePackable & Base IPackable "
        /// <summary>
        /// Writes this object to the passed binary buffer.
        /// </summary>
        /// <param name="writer">binary buffer to write this object to</param>
        public override void Pack(BinaryWriter writer)
        {
            //Pack all fields in sequence
            OnuPort.Pack(writer);
            // Wire widths must match both Unpack and GetByteLength: two bytes for options, one
            // byte for each policy.
            writer.Write((UInt16)Opts);
            writer.Write((Byte)IngressPolicy);
            writer.Write((Byte)EgressPolicy);
            PortDefaultVlan.Pack(writer);
            // The count goes ahead of the entries so Unpack knows how many to read; a table over
            // 65535 entries would be cut off by the UInt16 cast.
            writer.Write(VlansCount);
            for (int i = 0; i < Vlans.Count; i++)
                Vlans[i].Pack(writer);
        }

        /// <summary>
        /// Fills this object with data from the passed binary buffer
        /// </summary>
        /// <param name="reader">binary buffer to read data from</param>
        public override void Unpack(BinaryReader reader)
        {
            //Unpack all fields in sequence
            try
            {
                // Unpack fills the existing port and tag objects in place, so references handed
                // out earlier see the new values.
                OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Nested failures keep their inner path, so the error reads as OnuPort followed by
                // the failing sub-field.
                throw new MessageUnpackException("OnuPort", ex.FailurePath);
            }
            try
            {
                // Any 16-bit value is accepted, since an enum cast does not check that the value
                // is defined.
                Opts = (OnuPortVlanOptions)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Opts");
            }
            try
            {
                IngressPolicy = (OnuPortVlanPolicy)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IngressPolicy");
            }
            try
            {
                EgressPolicy = (OnuPortVlanPolicy)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EgressPolicy");
            }
            try
            {
                // Every failure here, not only unpack errors, is reported as PortDefaultVlan
                // without an inner path.
                PortDefaultVlan.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortDefaultVlan");
            }
            UInt16 numVlans = 0;
            try
            {
                numVlans = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlansCount");
            }
            try
            {
                // Clearing first means a reply reused for a second Unpack never keeps entries from
                // the previous message.
                Vlans.Clear();
                // A count of zero leaves the table empty; items are read one at a time so a short
                // stream fails on the entry where the bytes run out.
                while (Vlans.Count < numVlans)
                {
                    OnuPortVlanSingle item = new OnuPortVlanSingle();
                    item.Unpack(reader);
                    Vlans.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped here; any other exception from reading or
                // from Add passes through unchanged.
                throw new MessageUnpackException("Vlans", ex.FailurePath);
            }
        }

        /// <summary>
        /// Get's the size of this object if it was packed
        /// </summary>
        /// <returns>size of this object in bytes if packed</returns>
        public virtual int GetByteLength()
        {
            //Start out empty
            int len = 0;
            // Fixed sizes must agree with Pack. Example: 3 entries give 8+2+1+1+2+2+7*3 = 37
            // bytes.
            len += 8; //OnuPort
            len += 2; //Opts
            len += 1; //IngressPolicy
            len += 1; //EgressPolicy
            len += 2; //PortDefaultVlan
            len += 2; //VlansCount
            len += 7 * Vlans.Count; //Vlans
            //Done
            return len;
        }
        #endregion
    }
}
