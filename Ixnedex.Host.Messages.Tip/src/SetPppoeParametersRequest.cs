/*
 * Carries the seven PPPoE parameters of message 511 and converts them to and from a fixed 14-byte
 * binary form. Pack writes the fields in one fixed order, Unpack reads them back in that order,
 * and GetByteLength sums the same widths. The Send overloads pair the request with a new
 * SetPppoeParametersResponse, hand both to OltCommunication, and wrap the outcome in the typed
 * SendResult. Clone and ToGetResponse copy all seven values into a new object.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetPppoeParametersRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IHasByteLength, ICloneable, IEquatable<SetPppoeParametersRequest>
	{
		/// <summary>
		/// Gives explicit starting values: every numeric field is 0 and Mode is OltPppoeMode.None.
		/// </summary>
		public SetPppoeParametersRequest()
		{
			this.mode = Structures.OltPppoeMode.None;
			this.maxLearnedMacs = 0;
			this.maxSessionsPerClient = 0;
			this.timerInterval = 0;
			this.serverRespTimeout = 0;
			this.sessionTimeout = 0;
			this.pppoePlusTagType = 0;
		}

		public Structures.OltPppoeMode Mode
		{
		    get { return mode; }
		    set { mode = value; }
		}

		public UInt16 MaxLearnedMacs
		{
		    get { return maxLearnedMacs; }
		    set { maxLearnedMacs = value; }
		}

		public UInt16 MaxSessionsPerClient
		{
		    get { return maxSessionsPerClient; }
		    set { maxSessionsPerClient = value; }
		}

		public Byte TimerInterval
		{
		    get { return timerInterval; }
		    set { timerInterval = value; }
		}

		public Byte ServerRespTimeout
		{
		    get { return serverRespTimeout; }
		    set { serverRespTimeout = value; }
		}

		public UInt32 SessionTimeout
		{
		    get { return sessionTimeout; }
		    set { sessionTimeout = value; }
		}

		public UInt16 PppoePlusTagType
		{
		    get { return pppoePlusTagType; }
		    set { pppoePlusTagType = value; }
		}



        UInt16 IMessagePart.MessageID
        { get { return( 511 ); } }

		/// <summary>
		/// Each overload builds a new, empty SetPppoeParametersResponse for the reply and passes it
		/// with this request to olt.Send. They differ only in whether a timeout is given as a
		/// TimeSpan, in milliseconds, or not at all.
		/// </summary>
		public SendResult Send( OltCommunication olt )
        { return( new SendResult( olt.Send( this, new SetPppoeParametersResponse() ) ) ); }

        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        { return( new SendResult( olt.Send( this, new SetPppoeParametersResponse(), timeout ) ) ); }

        public SendResult Send( OltCommunication olt, Int32 timeoutMs )
        { return( new SendResult( olt.Send( this, new SetPppoeParametersResponse(), timeoutMs ) ) ); }

        /// <summary>
        /// Narrows the base result so that Request and Response come back as the Set PPPoE types
        /// without casts at the call site.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result ) : base( result )
            {
                var success = IsSuccess;
            }

            /// <summary>
            /// The explicit cast throws InvalidCastException if the base holds a non-null object of
            /// another type; a null base value passes through as null.
            /// </summary>
            public new SetPppoeParametersRequest Request
            { get { return( (SetPppoeParametersRequest)base.Request ); } }

            public new SetPppoeParametersResponse Response
            { get { return( (SetPppoeParametersResponse)base.Response ); } }
        }


        /// <summary>
        /// Compares all seven values one by one and returns false for null. The cast to Object
        /// makes the null test a reference check even if an == operator is defined for this type.
        /// </summary>
        public Boolean Equals( SetPppoeParametersRequest other )
        {
            if( ( (Object)other ) == null )
                return( false );
            else if( ( Mode.Equals( other.Mode ) )
                   && ( MaxLearnedMacs.Equals( other.MaxLearnedMacs ) )
                   && ( MaxSessionsPerClient.Equals( other.MaxSessionsPerClient ) )
                   && ( TimerInterval.Equals( other.TimerInterval ) )
                   && ( ServerRespTimeout.Equals( other.ServerRespTimeout ) )
                   && ( SessionTimeout.Equals( other.SessionTimeout ) )
                   && ( PppoePlusTagType.Equals( other.PppoePlusTagType ) ) )
                return( true );
            else
                return( false );
        }

		/// <summary>
		/// Writes 14 bytes in BinaryWriter's little-endian order. The fields take two, two, two,
		/// one, one, four and two bytes in declaration order. For example, MaxLearnedMacs = 300
		/// becomes the bytes 0x2C 0x01.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			// The cast fixes Mode at two bytes whatever the enum's underlying type is.
			writer.Write( (UInt16)this.Mode );
			writer.Write( this.MaxLearnedMacs );
			writer.Write( this.MaxSessionsPerClient );
			writer.Write( this.TimerInterval );
			writer.Write( this.ServerRespTimeout );
			writer.Write( this.SessionTimeout );
			writer.Write( this.PppoePlusTagType );
		}
		/// <summary>
		/// Must read the fields with exactly Pack's order and widths. A stream shorter than 14
		/// bytes makes BinaryReader throw EndOfStreamException partway through, leaving the fields
		/// read before that point already overwritten.
		/// </summary>
		public override void Unpack( BinaryReader reader )
		{
			this.Mode = (Structures.OltPppoeMode)reader.ReadUInt16();
			this.MaxLearnedMacs = reader.ReadUInt16();
			this.MaxSessionsPerClient = reader.ReadUInt16();
			this.TimerInterval = reader.ReadByte();
			this.ServerRespTimeout = reader.ReadByte();
			this.SessionTimeout = reader.ReadUInt32();
			this.PppoePlusTagType = reader.ReadUInt16();
		}

        /// <summary>
        /// Adds 2+2+2+1+1+4+2 = 14; each term matches one write in Pack and must change with it.
        /// </summary>
        public int GetByteLength()
        {
            int retval = 0;
            retval += sizeof( UInt16 );
            retval += sizeof( UInt16 );
            retval += sizeof( UInt16 );
            retval += sizeof( Byte );
            retval += sizeof( Byte );
            retval += sizeof( UInt32 );
            retval += sizeof( UInt16 );
            return( retval );
        }
		/// <summary>
		/// All seven fields are value types, so the copy shares nothing with the original.
		/// </summary>
		public SetPppoeParametersRequest Clone()
		{
			SetPppoeParametersRequest clone = new SetPppoeParametersRequest();
			clone.Mode = this.Mode;
			clone.MaxLearnedMacs = this.MaxLearnedMacs;
			clone.MaxSessionsPerClient = this.MaxSessionsPerClient;
			clone.TimerInterval = this.TimerInterval;
			clone.ServerRespTimeout = this.ServerRespTimeout;
			clone.SessionTimeout = this.SessionTimeout;
			clone.PppoePlusTagType = this.PppoePlusTagType;
			return clone;
		}
		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Copies the seven values one by one into a new GetPppoeParametersResponse; a new
		/// parameter needs a line here as well.
		/// </summary>
		public GetPppoeParametersResponse ToGetResponse()
		{
			GetPppoeParametersResponse message = new GetPppoeParametersResponse();
			message.Mode = this.Mode;
			message.MaxLearnedMacs = this.MaxLearnedMacs;
			message.MaxSessionsPerClient = this.MaxSessionsPerClient;
			message.TimerInterval = this.TimerInterval;
			message.ServerRespTimeout = this.ServerRespTimeout;
			message.SessionTimeout = this.SessionTimeout;
			message.PppoePlusTagType = this.PppoePlusTagType;
			return message;
		}
		private Structures.OltPppoeMode mode;
		private UInt16 maxLearnedMacs;
		private UInt16 maxSessionsPerClient;
		private Byte timerInterval;
		private Byte serverRespTimeout;
		private UInt32 sessionTimeout;
		private UInt16 pppoePlusTagType;
	}
}
