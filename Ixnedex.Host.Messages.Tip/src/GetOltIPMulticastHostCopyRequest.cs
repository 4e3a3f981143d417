namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;

	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;
	using Ixnedex.Host.Messages.Tip;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;


	/// <summary>
	/// Request Igmp Host Copy Enabled State   for a specified Domain
	/// (<a href="MessageID/default.htm">Message ID 348</a>).
	/// </summary>
	public sealed class GetOltIPMulticastHostCopyRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltIPMulticastHostCopyRequest>
	{
		#region Fields

		/// <summary>
		/// The domain starts at zero. Zero is sent as an ordinary domain ID.
		/// </summary>
		private ushort domainId;

		#endregion

		#region Constructors

		public GetOltIPMulticastHostCopyRequest()
		{
			this.domainId = 0;
		}

		public GetOltIPMulticastHostCopyRequest( ushort domainId )
			: this()
		{
			this.DomainId = domainId;
		}

		#endregion

		#region Properties

		public ushort DomainId
		{
			get
			{
				return this.domainId;
			}
			set
			{
				this.domainId = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 348;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Request Igmp Host Copy Enabled State   for a specified Domain (<a href="MessageID/default.htm">Message ID 348</a>) synchronously using an
		/// <see cref="OltCommunication"/> object.
		/// </summary>
		/// <param name="olt">An instance of the <see cref="OltCommunication"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="olt"/> is null.</exception>
		public SendResult Send( OltCommunication olt )
		{
            // Each send creates a new response object, which the wire layer fills through Unpack.
            return new SendResult( olt.Send( this, new GetOltIPMulticastHostCopyResponse() ) );
		}

		/// <summary>
		/// Request Igmp Host Copy Enabled State   for a specified Domain (<a href="MessageID/default.htm">Message ID 348</a>) synchronously using an
		/// <see cref="OltCommunication"/> object with a specified time-out value.
		/// </summary>
		/// <param name="olt">An instance of the <see cref="OltCommunication"/> to use.</param>
		/// <param name="timeout">The time-out value to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="olt"/> is null.</exception>
		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
            return new SendResult( olt.Send( this, new GetOltIPMulticastHostCopyResponse(), timeout ) );
		}

		/// <summary>
		/// Request Igmp Host Copy Enabled State   for a specified Domain (<a href="MessageID/default.htm">Message ID 348</a>) synchronously using an
		/// <see cref="OltCommunication"/> object with a specified time-out value.
		/// </summary>
		/// <param name="olt">An instance of the <see cref="OltCommunication"/> to use.</param>
		/// <param name="timeoutMs">The time-out value to use in miliseconds.</param>
		/// <exception cref="ArgumentNullException"><paramref name="olt"/> is null.</exception>
		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
            return new SendResult( olt.Send( this, new GetOltIPMulticastHostCopyResponse(), timeoutMs ) );
		}

		public bool Equals( GetOltIPMulticastHostCopyRequest other )
		{
			if( (object)other == null )
			{
				return false;
			}
			return this.DomainId.Equals( other.DomainId );
		}

		/// <summary>
		/// Only the domain ID goes on the wire, as a little-endian UInt16 of two bytes.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			writer.Write( this.DomainId );
		}

		public override void Unpack( BinaryReader reader )
		{
			this.DomainId = reader.ReadUInt16();
		}

		/// <summary>
		/// This must match Pack, which writes the two-byte domain ID.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			return length;
		}

		public GetOltIPMulticastHostCopyRequest Clone()
		{
			var clone = new GetOltIPMulticastHostCopyRequest();
			clone.DomainId = this.DomainId;
			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// This builds a set-response that carries only this request's domain. The host-copy state
		/// itself is left at its default.
		/// </summary>
		public SetOltIPMulticastHostCopyResponse ToSetResponse()
		{
			var setObj = new SetOltIPMulticastHostCopyResponse();
			setObj.DomainId = this.DomainId;
			return setObj;
		}

		#endregion

		#region Classes/Structures

		/// <summary>
		/// Request Igmp Host Copy Enabled State   for a specified Domain (<a href="MessageID/default.htm">Message ID 348</a>)
		/// send result.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			#region Constructors

			/// <summary>
			/// On success, the reply's DomainId must equal the one requested, otherwise
			/// IDFieldMismatchException is thrown. Failed sends are not checked.
			/// </summary>
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				if( base.IsSuccess )
				{
					if( !this.Request.DomainId.Equals( this.Response.DomainId ) )
					{
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! DomainId value was {0}, is now {1}",
							this.Request.DomainId, this.Response.DomainId ) );
					}
				}
			}

			#endregion

			#region Properties

			/// <summary>
			/// Gets the <see cref="GetOltIPMulticastHostCopyRequest"/> sent.
			/// </summary>
			public new GetOltIPMulticastHostCopyRequest Request
			{
				get
				{
					// This cast relies on the base request being the object that Send passed in.
					return ( GetOltIPMulticastHostCopyRequest )base.Request;
				}
			}

			/// <summary>
			/// Gets the <see cref="GetOltIPMulticastHostCopyResponse"/> response.
			/// </summary>
			public new GetOltIPMulticastHostCopyResponse Response
			{
				get
				{
					return ( GetOltIPMulticastHostCopyResponse )base.Response;
				}
			}

			#endregion
		}

		#endregion
	}
}
