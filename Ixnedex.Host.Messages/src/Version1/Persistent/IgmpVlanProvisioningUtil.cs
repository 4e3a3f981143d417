/*
 * Holds a local copy of an OLT's IGMP VLAN provisioning that can be read from or written to the
 * OLT and packed to or from a binary stream. TryGet sends a Get request over the stored connection
 * and, on success, copies the response into the properties, which raise change notifications;
 * TrySet builds a Set request from the current values. The connection comes from the constructor
 * or from ReInitializeOltConnection, and the parameterless constructor stores null. Pack and
 * Unpack use the same field order, and the VLAN list is prefixed by a one-byte count.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class IgmpVlanProvisioningUtil : PackableNotifyBase, ICloneable, IEquatable<IgmpVlanProvisioningUtil>
	{
		#region Data Members
		/// <summary>
		/// The connection used by TryGet and TrySet; it is not compared by Equals or written by
		/// Pack, and Clone passes the same reference on.
		/// </summary>
		private OltCommunicationLib.OltCommunication olt;
		#endregion

		#region Fields
		private UInt32 fcfsPoolSizeKbps;
		private UInt32 fcfsAlarmSet;
		private UInt32 fcfsAlarmClear;
		private BoundedList<OltIgmpVlan> vlans;
		#endregion

		#region Constructors
		public IgmpVlanProvisioningUtil(OltCommunicationLib.OltCommunication olt)
			: base()
		{
			ReInitializeOltConnection(olt);
			fcfsPoolSizeKbps = 0;
			fcfsAlarmSet = 0;
			fcfsAlarmClear = 0;
			// The bounds of this list fix the Minimum and Maximum entries that every later Vlans
			// assignment must match.
			vlans = new BoundedList<OltIgmpVlan>();
		}

		public IgmpVlanProvisioningUtil()
			: this(null)
		{
		}
		#endregion

		#region Public Properties
		public UInt32 FcfsPoolSizeKbps { get { return fcfsPoolSizeKbps; } set
		{
			// Assigning an equal value returns early, so PropertyChanged fires only on a real
			// change.
			if (value == FcfsPoolSizeKbps) { return; }

			fcfsPoolSizeKbps = value;
			OnPropertyChanged(new PropertyChangedEventArgs("FcfsPoolSizeKbps"));
		} }

		public UInt32 FcfsAlarmSet { get { return fcfsAlarmSet; } set
		{
			if (value == FcfsAlarmSet) { return; }

			fcfsAlarmSet = value;
			OnPropertyChanged(new PropertyChangedEventArgs("FcfsAlarmSet"));
		} }

		public UInt32 FcfsAlarmClear { get { return fcfsAlarmClear; } set
		{
			if (value == FcfsAlarmClear) { return; }

			fcfsAlarmClear = value;
			OnPropertyChanged(new PropertyChangedEventArgs("FcfsAlarmClear"));
		} }

		/// <summary>
		/// Computed from the list, so it always agrees with Vlans; Pack writes it as the count
		/// prefix.
		/// </summary>
		public byte VlansCount { get { return (byte)Vlans.Count; } }
		public BoundedList<OltIgmpVlan> Vlans { get { return vlans; } set
		{
			if (value == Vlans) { return; }

			if (value == null) { throw new ArgumentNullException(); }
			
			// A list with different bounds is rejected, so TryGet or Clone throws
			// ArgumentException if the other list was built with other bounds.
			if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

			vlans = value;
			OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
		} }

		#endregion

		#region Getters
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetIgmpVlanProvisioningRequest.SendResult TryGet()
		{
			var request = new GetIgmpVlanProvisioningRequest();
			GetIgmpVlanProvisioningRequest.SendResult result = request.TrySend(olt);
			// On failure no property is touched, and the caller sees the failure only through the
			// returned result.
			if (result.IsSuccess)
			{
				FcfsPoolSizeKbps = result.Response.FcfsPoolSizeKbps;
				FcfsAlarmSet = result.Response.FcfsAlarmSet;
				FcfsAlarmClear = result.Response.FcfsAlarmClear;
				// Stores the response's own list instance, so later edits to Vlans also show up in
				// result.Response.Vlans.
				Vlans = result.Response.Vlans;
			}
			return result;
		}
		#endregion

		#region Setters
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetIgmpVlanProvisioningRequest.SendResult TrySet()
		{
			var request = new SetIgmpVlanProvisioningRequest()
			{
				FcfsPoolSizeKbps = FcfsPoolSizeKbps,
				FcfsAlarmSet = FcfsAlarmSet,
				FcfsAlarmClear = FcfsAlarmClear,
				Vlans = Vlans,
			};
			SetIgmpVlanProvisioningRequest.SendResult result = request.TrySend(olt);
			return result;
		}
		#endregion

		#region ICloneable Members
		public IgmpVlanProvisioningUtil Clone()
		{
			// The new copy shares the connection and gets a cloned VLAN list, so changing one
			// copy's list does not affect the other.
			var retVal = new IgmpVlanProvisioningUtil(olt);

			retVal.FcfsPoolSizeKbps = FcfsPoolSizeKbps;
			retVal.FcfsAlarmSet = FcfsAlarmSet;
			retVal.FcfsAlarmClear = FcfsAlarmClear;
			retVal.Vlans = Vlans.Clone();

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Equality
		/// <summary>
		/// Ignores the connection and compares VLANs entry by entry, so two copies tied to
		/// different OLTs can be equal.
		/// </summary>
		public bool Equals(IgmpVlanProvisioningUtil other)
		{
			if ((object)other == null) return false;

			return
				FcfsPoolSizeKbps.Equals(other.FcfsPoolSizeKbps) &&
				FcfsAlarmSet.Equals(other.FcfsAlarmSet) &&
				FcfsAlarmClear.Equals(other.FcfsAlarmClear) &&
				Vlans.EntriesEqual(other.Vlans);
		}
		#endregion

		#region Packing
		/// <summary>
		/// Writes three 4-byte values and a 1-byte count, then each VLAN's own bytes; for example,
		/// two VLANs give 13 bytes followed by both VLAN encodings.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(FcfsPoolSizeKbps);
			writer.Write(FcfsAlarmSet);
			writer.Write(FcfsAlarmClear);
			writer.Write(VlansCount);
			for (int i = 0; i < Vlans.Count; ++i)
			{
				Vlans[i].Pack(writer);
			}
		}
		
		/// <summary>
		/// Each read sits in its own try block, so a short stream throws MessageUnpackException
		/// naming the field that failed; fields read before that point keep their new values.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				FcfsPoolSizeKbps = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FcfsPoolSizeKbps");
			}
			try
			{
				FcfsAlarmSet = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FcfsAlarmSet");
			}
			try
			{
				FcfsAlarmClear = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FcfsAlarmClear");
			}
			// The count is read before the list is cleared, so if that read fails the existing
			// VLANs are kept.
			Byte vlansCount = 0;
			try
			{
				vlansCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VlansCount");
			}
			try
			{
				// Only MessageUnpackException from a VLAN is wrapped with the Vlans path, and the
				// list keeps any entries added before the failure.
				Vlans.Clear();
				while( Vlans.Count < vlansCount )
				{
					OltIgmpVlan v = new OltIgmpVlan();
					v.Unpack(reader);
					Vlans.Add(v);
				}
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Vlans", ex.FailurePath);
			}
		}
		#endregion

	
	}
}
