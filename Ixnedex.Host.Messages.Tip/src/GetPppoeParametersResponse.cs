using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 510 response: seven PPPoE settings in a fixed layout of 14 bytes.
	/// </summary>
	public sealed class GetPppoeParametersResponse
		: PackableBase, IMessageResponse, IEquatable<GetPppoeParametersResponse>
	{
		#region Fields

		private Structures.OltPppoeMode mode;
		private UInt16 maxLearnedMacs;
		private UInt16 maxSessionsPerClient;
		private byte timerInterval;
		private byte serverRespTimeout;
		private UInt32 sessionTimeout;
		private UInt16 pppoePlusTagType;

		#endregion

		#region Constructors

		public GetPppoeParametersResponse()
		{
			// The defaults are None and zeros, and an instance with these values packs to 14 bytes
			// just like a filled one.
			this.mode = Structures.OltPppoeMode.None;
			this.maxLearnedMacs = 0;
			this.maxSessionsPerClient = 0;
			this.timerInterval = 0;
			this.serverRespTimeout = 0;
			this.sessionTimeout = 0;
			this.pppoePlusTagType = 0;
		}

		#endregion
		#region Values

		/// <summary>
		/// PPPoE mode.
		/// </summary>
		public Structures.OltPppoeMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		/// <summary>
		/// Maximum number of learned client hardware addresses.
		/// </summary>
		public UInt16 MaxLearnedMacs
		{
			get { return maxLearnedMacs; }
			set { maxLearnedMacs = value; }
		}

		/// <summary>
		/// Maximum number of sessions per client.
		/// </summary>
		public UInt16 MaxSessionsPerClient
		{
			get { return maxSessionsPerClient; }
			set { maxSessionsPerClient = value; }
		}

		/// <summary>
		/// Session admin timer time interval in seconds.
		/// </summary>
		public byte TimerInterval
		{
			get { return timerInterval; }
			set { timerInterval = value; }
		}

		/// <summary>
		/// Server response timeout in seconds.
		/// </summary>
		public byte ServerRespTimeout
		{
			get { return serverRespTimeout; }
			set { serverRespTimeout = value; }
		}

		/// <summary>
		/// Session timeout in seconds.
		/// </summary>
		public UInt32 SessionTimeout
		{
			get { return sessionTimeout; }
			set { sessionTimeout = value; }
		}

		/// <summary>
		/// PPPoE+ tag type.
		/// </summary>
		public UInt16 PppoePlusTagType
		{
			get { return pppoePlusTagType; }
			set { pppoePlusTagType = value; }
		}

		#endregion
		#region Message implementation

		UInt16 IMessagePart.MessageID { get{ return 510; } }

		#endregion

		#region IEquatable<GetPppoeParametersResponse> Members

		/// <summary>
		/// Compare for equvalence.
		/// </summary>
		/// <param name="other">
		/// The other instance to which to compare to.
		/// </param>
		/// <returns>
		/// True if the values are equivalent, false otherwise.
		/// </returns>
		public bool Equals( GetPppoeParametersResponse other )
		{
			if( null == other ) return false;
			if( !this.Mode.Equals( other.Mode ) ) return false;
			if( !this.MaxLearnedMacs.Equals( other.MaxLearnedMacs ) ) return false;
			if( !this.MaxSessionsPerClient.Equals( other.MaxSessionsPerClient ) ) return false;
			if( !this.TimerInterval.Equals( other.TimerInterval ) ) return false;
			if( !this.ServerRespTimeout.Equals( other.ServerRespTimeout ) ) return false;
			if( !this.SessionTimeout.Equals( other.SessionTimeout ) ) return false;
			if( !this.PppoePlusTagType.Equals( other.PppoePlusTagType ) ) return false;
			return true;
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Pack this entry into the given stream.
		/// </summary>
		/// <param name="writer">The writer to use when packing this entry.</param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// If there is not enough space in the stream to pack this entry.
		/// </exception>
		public override void Pack( System.IO.BinaryWriter writer )
		{
			// The write order and widths must match Unpack and GetByteLength exactly: 2, 2, 2, 1,
			// 1, 4 and 2 bytes.
			writer.Write( (UInt16)this.Mode );
			writer.Write( (UInt16)this.MaxLearnedMacs );
			writer.Write( (UInt16)this.MaxSessionsPerClient );
			writer.Write( (byte)this.TimerInterval );
			writer.Write( (byte)this.ServerRespTimeout );
			writer.Write( (UInt32)this.SessionTimeout );
			writer.Write( (UInt16)this.PppoePlusTagType );
		}

		/// <summary>
		/// Unpack this entry from the given stream.
		/// </summary>
		/// <param name="reader">The reader to use when unpacking this entry.</param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// If there is not enough data in the stream to unpack a valid instance.
		/// </exception>
		public override void Unpack( System.IO.BinaryReader reader )
		{
			// The mode is read as a UInt16 and cast without a range check, so values outside the
			// enum are kept as they are.
			this.Mode = (Structures.OltPppoeMode)reader.ReadUInt16() /*Mode*/;
			this.MaxLearnedMacs = reader.ReadUInt16() /*MaxLearnedMacs*/;
			this.MaxSessionsPerClient = reader.ReadUInt16() /*MaxSessionsPerClient*/;
			this.TimerInterval = reader.ReadByte() /*TimerInterval*/;
			this.ServerRespTimeout = reader.ReadByte() /*ServerRespTimeout*/;
			this.SessionTimeout = reader.ReadUInt32() /*SessionTimeout*/;
			this.PppoePlusTagType = reader.ReadUInt16() /*PppoePlusTagType*/;
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Get the byte length that this instance requires when packed into a byte-stream.
		/// </summary>
		/// <returns>
		/// The length in bytes that this instance will require when packed into a byte-stream.
		/// </returns>
		public int GetByteLength()
		{
			// 2+2+2+1+1+4+2 adds up to a fixed 14 bytes.
			int len = 0;
			len += 2; // Mode
			len += 2; // MaxLearnedMacs
			len += 2; // MaxSessionsPerClient
			++len; // TimerInterval
			++len; // ServerRespTimeout
			len += 4; // SessionTimeout
			len += 2; // PppoePlusTagType
			return len;
		}

		#endregion

		#region ICloneable members

		/// <summary>
		/// Create a new instance that is a copy of this instance.
		/// </summary>
		/// <returns>
		/// A copy of this instance.
		/// </returns>
		public GetPppoeParametersResponse Clone()
		{
			GetPppoeParametersResponse inst = new GetPppoeParametersResponse();
			inst.Mode = this.Mode;
			inst.MaxLearnedMacs = this.MaxLearnedMacs;
			inst.MaxSessionsPerClient = this.MaxSessionsPerClient;
			inst.TimerInterval = this.TimerInterval;
			inst.ServerRespTimeout = this.ServerRespTimeout;
			inst.SessionTimeout = this.SessionTimeout;
			inst.PppoePlusTagType = this.PppoePlusTagType;
			return inst;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region Conversions

		public SetPppoeParametersRequest ToSetRequest()
		{
			// All seven fields are copied one to one into the set request, so a read configuration
			// can be written back unchanged.
			SetPppoeParametersRequest inst = new SetPppoeParametersRequest();
			inst.Mode = this.Mode;
			inst.MaxLearnedMacs = this.MaxLearnedMacs;
			inst.MaxSessionsPerClient = this.MaxSessionsPerClient;
			inst.TimerInterval = this.TimerInterval;
			inst.ServerRespTimeout = this.ServerRespTimeout;
			inst.SessionTimeout = this.SessionTimeout;
			inst.PppoePlusTagType = this.PppoePlusTagType;
			return inst;
		}

		#endregion
	}

}
