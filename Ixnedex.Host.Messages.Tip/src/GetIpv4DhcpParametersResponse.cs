/*
 * Holds the DHCP parameter values carried by the message 500 reply: mode bits, maximum learned
 * clients, timer update interval, server response timeout and maximum lease time. The constructor
 * sets each to None or zero. Pack and Unpack use a fixed order and widths of 4, 2, 1, 1 and 4
 * bytes, and GetByteLength must match them. Equals and Clone cover all five fields, and
 * ToSetRequest copies them into a SetIpv4DhcpParametersRequest.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Enumerations;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetIpv4DhcpParametersResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetIpv4DhcpParametersResponse>
	{
		public GetIpv4DhcpParametersResponse()
			: base()
		{
			
			// These defaults mean a freshly built response packs as 12 bytes of zero, provided
			// None is zero.
			_modeBits = Ixnedex.Host.Messages.Tip.Structures.OltIPv4DhcpModeBits.None;
			
			_maxLearnedClients = 0;
			
			_timerUpdateInterval = 0;
			
			_serverResponseTimeout = 0;
			
			_maxLeaseTime = 0;
		}
		
		#region Response Properties

		#region ModeBits

		private Ixnedex.Host.Messages.Tip.Structures.OltIPv4DhcpModeBits _modeBits;

		public Ixnedex.Host.Messages.Tip.Structures.OltIPv4DhcpModeBits ModeBits
		{
			get { return _modeBits; }
			set { _modeBits = value; }
		}
		#endregion // ModeBits

		#region MaxLearnedClients

		/// <summary>
		/// Width is 16 bits, so values range from 0 to 65535.
		/// </summary>
		private ushort _maxLearnedClients;

		public ushort MaxLearnedClients
		{
			get { return _maxLearnedClients; }
			set { _maxLearnedClients = value; }
		}
		#endregion // MaxLearnedClients

		#region TimerUpdateInterval

		/// <summary>
		/// Width is one byte, so values range from 0 to 255.
		/// </summary>
		private byte _timerUpdateInterval;

		public byte TimerUpdateInterval
		{
			get { return _timerUpdateInterval; }
			set { _timerUpdateInterval = value; }
		}
		#endregion // TimerUpdateInterval

		#region ServerResponseTimeout

		private byte _serverResponseTimeout;

		public byte ServerResponseTimeout
		{
			get { return _serverResponseTimeout; }
			set { _serverResponseTimeout = value; }
		}
		#endregion // ServerResponseTimeout

		#region MaxLeaseTime

		private uint _maxLeaseTime;

		public uint MaxLeaseTime
		{
			get { return _maxLeaseTime; }
			set { _maxLeaseTime = value; }
		}
		#endregion // MaxLeaseTime

		#endregion // Response Properties
		
		#region Message Information

		ushort IMessagePart.MessageID
		{
			get { return 500; }
		}

		#endregion

		#region IEquatable<GetIpv4DhcpParametersResponse> Members

		public bool Equals(GetIpv4DhcpParametersResponse other)
		{
			if (other == null)
			{
				return false;
			}
			
			// On an enum, Equals compares the underlying values, so combined flags must match
			// exactly.
			if (!ModeBits.Equals(other.ModeBits))
			{
				return false;
			}
			
			if (MaxLearnedClients != other.MaxLearnedClients)
			{
				return false;
			}
			
			if (TimerUpdateInterval != other.TimerUpdateInterval)
			{
				return false;
			}
			
			if (ServerResponseTimeout != other.ServerResponseTimeout)
			{
				return false;
			}
			
			if (MaxLeaseTime != other.MaxLeaseTime)
			{
				return false;
			}
			

			return true;
		}

		#endregion
		
		#region IPackable Members

		public override void Pack(BinaryWriter writer)
		{
			// ModeBits is written as a 4-byte uint. BinaryWriter writes little-endian, so
			// MaxLearnedClients = 300 goes out as the bytes 0x2C 0x01. Changing the write order
			// would break Unpack.
			writer.Write((uint)ModeBits);
			writer.Write(MaxLearnedClients);
			writer.Write(TimerUpdateInterval);
			writer.Write(ServerResponseTimeout);
			writer.Write(MaxLeaseTime);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Reads in the same order and widths as Pack. The stream must hold 12 bytes, or
			// BinaryReader throws EndOfStreamException partway through, leaving earlier fields
			// already set.
			ModeBits = (Ixnedex.Host.Messages.Tip.Structures.OltIPv4DhcpModeBits)reader.ReadUInt32();
			MaxLearnedClients = reader.ReadUInt16();
			TimerUpdateInterval = reader.ReadByte();
			ServerResponseTimeout = reader.ReadByte();
			MaxLeaseTime = reader.ReadUInt32();
		}

		/// <summary>
		/// The total is 4 + 2 + 1 + 1 + 4 = 12, which must stay in step with Pack and Unpack.
		/// </summary>
		public int GetByteLength()
		{
			int __length = 0;
			__length += 4;
			__length += 2;
			__length += 1;
			__length += 1;
			__length += 4;
			return __length;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// All five fields are value types, so the clone shares no state with the original.
		/// </summary>
		public GetIpv4DhcpParametersResponse Clone()
		{
			GetIpv4DhcpParametersResponse clone = new GetIpv4DhcpParametersResponse();
			clone.ModeBits = ModeBits;
			clone.MaxLearnedClients = MaxLearnedClients;
			clone.TimerUpdateInterval = TimerUpdateInterval;
			clone.ServerResponseTimeout = ServerResponseTimeout;
			clone.MaxLeaseTime = MaxLeaseTime;

			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
		
		/// <summary>
		/// Copies the same five fields as Clone, so a value read from the device can be sent back
		/// unchanged as a set request.
		/// </summary>
		public SetIpv4DhcpParametersRequest ToSetRequest ()
		{
			SetIpv4DhcpParametersRequest result = new SetIpv4DhcpParametersRequest ();
			result.ModeBits = ModeBits;
			result.MaxLearnedClients = MaxLearnedClients;
			result.TimerUpdateInterval = TimerUpdateInterval;
			result.ServerResponseTimeout = ServerResponseTimeout;
			result.MaxLeaseTime = MaxLeaseTime;
			return result;
		}
	}
}
