/*
 * Keeps a local copy of one UNI port's broadcast rate value and syncs it with the OLT over a
 * stored connection. TryGet sends a Get request for the current UniPort and, on success, copies
 * both the port and Rate from the reply. TrySet sends UniPort and Rate in a Set request and copies
 * back only the port. Get and Set wrap these and throw on error results. The connection has to be
 * set before Get or TryGet runs, because the Get request calls Send on it.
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
	public class OnuPortBroadcastRateFilteringUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortBroadcastRateFilteringUtil>
	{
		#region Fields

		private OltCommunication olt;
		private PortLabel uniPort;
		private UInt32 rate;
		
		#endregion Fields

		#region Constructors
		
		public OnuPortBroadcastRateFilteringUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			uniPort = new PortLabel();
			rate = 0;
		}

		/// <summary>
		/// Leaves the connection null, so ReInitializeOltConnection must be called before sending.
		/// </summary>
		public OnuPortBroadcastRateFilteringUtil() : this(null)
		{
		}
		
		#endregion Constructors

		#region Properties

		public PortLabel UniPort
		{
			get
			{
				return uniPort;
			}
			set
			{
				if ( value != UniPort )
				{
					if ( value == null )
						throw new ArgumentNullException();
					
					uniPort = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "UniPort" ) );
				}
			}
		}

		public UInt32 Rate
		{
			get
			{
				return rate;
			}
			set
			{
				if ( value != Rate )
				{
					rate = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Rate" ) );
				}
			}
		}
		#endregion Properties

		/// <summary>
		/// Replaces the connection used by later sends; Clone passes it on to copies.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetOnuPortBroadcastRateFilteringRequest.SendResult TryGet()
		{
			GetOnuPortBroadcastRateFilteringRequest request = new GetOnuPortBroadcastRateFilteringRequest();
			
			request.UniPort = UniPort;
			
			GetOnuPortBroadcastRateFilteringRequest.SendResult retval = request.TrySend(olt);
			if (retval.IsSuccess)
			{
				UniPort = retval.Response.UniPort;
				// Reached only on success, so a failed read leaves the local rate as it was.
				Rate = retval.Response.Rate;
			}
			
			return retval;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOnuPortBroadcastRateFilteringRequest.SendResult TrySet()
		{
			SetOnuPortBroadcastRateFilteringRequest request = new SetOnuPortBroadcastRateFilteringRequest();
			
			request.UniPort = UniPort;
			request.Rate = Rate;
			
			SetOnuPortBroadcastRateFilteringRequest.SendResult retval = request.TrySend(olt);
			if (retval.IsSuccess)
			{
				// Only the port is taken back from the reply, and Rate keeps the value that was
				// sent.
				UniPort = retval.Response.UniPort;
			}
			
			return retval;
		}

		#region Equality/cloning
		
		public OnuPortBroadcastRateFilteringUtil Clone()
		{
			// The clone shares the same connection but gets its own copy of the port label.
			OnuPortBroadcastRateFilteringUtil retval = new OnuPortBroadcastRateFilteringUtil(olt);
			
			retval.UniPort   = UniPort.Clone();
			retval.Rate = Rate;
			
			return retval;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(OnuPortBroadcastRateFilteringUtil other)
		{
			if ((object)other == null)
				return false;
			
			// The connection is not compared, so two utils bound to different connections are
			// equal when their port and rate match.
			return UniPort.Equals(other.UniPort)
				&& ((object)Rate).Equals(other.Rate)
			;
		}
		

		#endregion Equality/cloning

		#region Packing

		/// <summary>
		/// Uses the same layout as the Get reply: the packed label, then the 4-byte rate.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			UniPort.Pack(writer);
			writer.Write(Rate);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Unpack UniPort
			try
			{
				UniPort.Unpack( reader );
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "UniPort" );
			}
			// Unpack Rate
			try
			{
				Rate = reader.ReadUInt32();
			}
			catch( Exception )
			{
				throw new MessageUnpackException( "Rate" );
			}
		}
		#endregion Packing
	}
}
