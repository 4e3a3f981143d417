/*
 * Holds the VLAN settings of one ONU port (options, ingress and egress policies, default VLAN and
 * a bounded list of VLAN entries) and syncs them with the OLT over a stored connection. TryGet
 * requests the settings for the current OnuPort and, on success, copies all six fields from the
 * reply through the property setters. TrySet sends every field in a Set request and takes back
 * only the port. Pack and Unpack give the settings a binary form, with a 16-bit count ahead of the
 * list entries. Get and Set wrap the Try methods and throw on error results.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class OnuPortVlanUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortVlanUtil>
	{
		#region Fields

		private OltCommunication olt;
		private PortLabel onuPort;
		private OnuPortVlanOptions opts;
		private OnuPortVlanPolicy ingressPolicy;
		private OnuPortVlanPolicy egressPolicy;
		private VlanTag portDefaultVlan;
		/// <summary>
		/// Created in the constructor with BoundedList's default bounds; the Vlans setter accepts
		/// only lists with those same bounds.
		/// </summary>
		private BoundedList<OnuPortVlanSingle> vlans;
		
		#endregion Fields

		#region Constructors
		
		public OnuPortVlanUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			onuPort = new PortLabel();
			opts = OnuPortVlanOptions.None;
			ingressPolicy = OnuPortVlanPolicy.AllowAll;
			egressPolicy = OnuPortVlanPolicy.AllowAll;
			portDefaultVlan = new VlanTag();
			vlans = new BoundedList<OnuPortVlanSingle>();
		}

		public OnuPortVlanUtil() : this(null)
		{
		}
		
		#endregion Constructors

		#region Properties

		public PortLabel OnuPort
		{
			get
			{
				return onuPort;
			}
			set
			{
				if ( value != OnuPort )
				{
					if ( value == null )
						throw new ArgumentNullException();
					
					onuPort = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "OnuPort" ) );
				}
			}
		}

		public OnuPortVlanOptions Opts
		{
			get
			{
				return opts;
			}
			set
			{
				if ( value != Opts )
				{
					opts = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Opts" ) );
				}
			}
		}

		public OnuPortVlanPolicy IngressPolicy
		{
			get
			{
				return ingressPolicy;
			}
			set
			{
				if ( value != IngressPolicy )
				{
					ingressPolicy = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "IngressPolicy" ) );
				}
			}
		}

		public OnuPortVlanPolicy EgressPolicy
		{
			get
			{
				return egressPolicy;
			}
			set
			{
				if ( value != EgressPolicy )
				{
					egressPolicy = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "EgressPolicy" ) );
				}
			}
		}

		public VlanTag PortDefaultVlan
		{
			get
			{
				return portDefaultVlan;
			}
			set
			{
				if ( value != PortDefaultVlan )
				{
					if ( value == null )
						throw new ArgumentNullException();
					
					portDefaultVlan = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "PortDefaultVlan" ) );
				}
			}
		}

		/// <summary>
		/// Narrowed to UInt16 to match the 2-byte count that Pack writes ahead of the entries.
		/// </summary>
		public  UInt16 VlansCount
		{
			get
			{
				return (UInt16)(Vlans.Count );
			}
		}

		public BoundedList<OnuPortVlanSingle> Vlans
		{
			get
			{
				return vlans;
			}
			set
			{
				// Compared as object, so only a different list instance counts as a change.
				if ( (object)value != (object)Vlans )
				{
					if ( (object)value == null )
						throw new ArgumentNullException();
					// The replacement must have the same MinimumEntries and MaximumEntries as the
					// current list, or ArgumentException is thrown. This keeps the bounds set at
					// construction through every replacement.
					if ( value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries )
						throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
					
					vlans = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Vlans" ) );
				}
			}
		}
		#endregion Properties

		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetOnuPortVlanRequest.SendResult TryGet()
		{
			GetOnuPortVlanRequest request = new GetOnuPortVlanRequest();
			
			request.OnuPort = OnuPort;
			
			// Sends the request with only OnuPort filled; the reply supplies the rest.
			GetOnuPortVlanRequest.SendResult retval = request.TrySend(olt);
			if (retval.IsSuccess)
			{
				OnuPort = retval.Response.OnuPort;
				Opts = retval.Response.Opts;
				IngressPolicy = retval.Response.IngressPolicy;
				EgressPolicy = retval.Response.EgressPolicy;
				PortDefaultVlan = retval.Response.PortDefaultVlan;
				// Goes through the setter, so the reply's list must have the same bounds as this
				// one. Otherwise ArgumentException is thrown after the other five fields have
				// already been updated.
				Vlans = retval.Response.Vlans;
			}
			
			return retval;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOnuPortVlanRequest.SendResult TrySet()
		{
			SetOnuPortVlanRequest request = new SetOnuPortVlanRequest();
			
			request.OnuPort = OnuPort;
			request.Opts = Opts;
			request.IngressPolicy = IngressPolicy;
			request.EgressPolicy = EgressPolicy;
			request.PortDefaultVlan = PortDefaultVlan;
			request.Vlans = Vlans;
			
			SetOnuPortVlanRequest.SendResult retval = request.TrySend(olt);
			if (retval.IsSuccess)
			{
				// Only the port is taken back from the reply, and the other fields keep the values
				// that were sent.
				OnuPort = retval.Response.OnuPort;
			}
			
			return retval;
		}

		#region Equality/cloning
		
		public OnuPortVlanUtil Clone()
		{
			OnuPortVlanUtil retval = new OnuPortVlanUtil(olt);
			
			retval.OnuPort   = OnuPort.Clone();
			retval.Opts = Opts;
			retval.IngressPolicy = IngressPolicy;
			retval.EgressPolicy = EgressPolicy;
			retval.PortDefaultVlan   = PortDefaultVlan.Clone();
			// The cloned list goes through the same setter, so it must keep the original's entry
			// bounds or the assignment throws.
			retval.Vlans = Vlans.Clone();
			
			return retval;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(OnuPortVlanUtil other)
		{
			if ((object)other == null)
				return false;
			
			// Scalar fields use boxed Equals, while the list is compared by its entries through
			// EntriesEqual rather than by reference.
			return OnuPort.Equals(other.OnuPort)
				&& ((object)Opts).Equals(other.Opts)
				&& ((object)IngressPolicy).Equals(other.IngressPolicy)
				&& ((object)EgressPolicy).Equals(other.EgressPolicy)
				&& ((object)PortDefaultVlan).Equals(other.PortDefaultVlan)
				&& Vlans.EntriesEqual(other.Vlans)
			;
		}
		
		#endregion Equality/cloning

		#region Packing

		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
			// Opts goes out as 2 bytes and each policy as 1 byte, and Unpack reads them back with
			// the same widths in the same order.
			writer.Write((UInt16)Opts);
			writer.Write((byte)IngressPolicy);
			writer.Write((byte)EgressPolicy);
			PortDefaultVlan.Pack(writer);
			// The 2-byte count comes before the entries so that Unpack knows how many to read.
			writer.Write(VlansCount);
			for (int i = 0; i < Vlans.Count; i++)
			{
				Vlans[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			// Unpack OnuPort
			try
			{
				OnuPort.Unpack( reader );
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "OnuPort" );
			}
			// Unpack Opts
			try
			{
				Opts = ( OnuPortVlanOptions )reader.ReadUInt16();
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "Opts" );
			}
			// Unpack IngressPolicy
			try
			{
				IngressPolicy = ( OnuPortVlanPolicy )reader.ReadByte();
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "IngressPolicy" );
			}
			// Unpack EgressPolicy
			try
			{
				EgressPolicy = ( OnuPortVlanPolicy )reader.ReadByte();
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "EgressPolicy" );
			}
			// Unpack PortDefaultVlan
			try
			{
				PortDefaultVlan.Unpack( reader );
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "PortDefaultVlan" );
			}
			// Unpack VlansCount;
			UInt16 vlansCount = 0;
			try
			{
				vlansCount = reader.ReadUInt16();
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "VlansCount" );
			}
			// End Unpack VlansCount;
			// Unpack Vlans (Count = "VlansCount");
			try
			{
				// Existing entries are dropped first, so the list ends up holding exactly the
				// unpacked ones. For example, a count of 3 runs the loop three times, and a count
				// of 0 leaves the list empty.
				Vlans.Clear();
				while ( Vlans.Count < vlansCount )
				{
					OnuPortVlanSingle objVlans = new OnuPortVlanSingle();
					objVlans.Unpack( reader );
					Vlans.Add( objVlans );
				}
			}
			catch( MessageUnpackException ex )
			{
				// Only a MessageUnpackException from an entry is caught here; it is rethrown
				// naming Vlans and carrying the inner exception's FailurePath. Other exceptions
				// from the loop pass through unchanged.
				throw new MessageUnpackException( "Vlans", ex.FailurePath );
			}
			// End Unpack Vlans (Count = "VlansCount");
		}
		#endregion Packing
	}
}
