/*
 * Carries the request for message 483, whose only payload is a 16-bit DestID. Its packing, length,
 * clone and equality members work on that single value, and the Send overloads hand it to an
 * OltCommunication together with a new GetIpv6DynamicBindingsResponse. The nested SendResult
 * checks that a successful reply carries the DestID that was sent.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetIpv6DynamicBindingsRequest : PackableBase, IMessageRequest, IEquatable<GetIpv6DynamicBindingsRequest>
	{
		public GetIpv6DynamicBindingsRequest()
		{
			destID = 0;
		}
		
		public GetIpv6DynamicBindingsRequest( UInt16 destID ) : this()
		{
			DestID = destID;
		}
		
		private UInt16 destID;
		public UInt16 DestID
		{
			get
			{
				return destID;
			}
			set
			{
				destID = value;
			}
		}
		
		UInt16 IMessagePart.MessageID
		{
                       get
                       {
			       // Reached only through IMessagePart; 483 is the ID this request reports to the
			       // framework.
			       return 483;
		       }
		}

		/// <summary>
		/// Each overload forwards an optional timeout to olt.Send and wraps the outcome, so the
		/// DestID check in SendResult runs on every send.
		/// </summary>
		public SendResult Send( OltCommunication olt )
		{
			return new SendResult( olt.Send( this, new GetIpv6DynamicBindingsResponse() ) );
		}

		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new GetIpv6DynamicBindingsResponse(), timeout ) );
		}

		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
			return new SendResult( olt.Send( this, new GetIpv6DynamicBindingsResponse(), timeoutMs ) );
		}
		
		#region IEquatable< GetIpv6DynamicBindingsRequest > Members

		/// <summary>
		/// A null argument gives false; two requests are equal when their DestID values are equal.
		/// </summary>
		public Boolean Equals( GetIpv6DynamicBindingsRequest other )
		{
			if( object.ReferenceEquals( other, null ) )
			{
				return false;
			}
			
			return ( DestID.Equals( other.DestID ) );
		}
		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Writes two little-endian bytes; DestID 300 (0x012C) is sent as 2C 01.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			writer.Write( DestID );
		}

		public override void Unpack( BinaryReader reader )
		{
			DestID = reader.ReadUInt16();
		}
		#endregion
		
		#region IHasByteLength Members

		/// <summary>
		/// Returns 2, the size of the one UInt16 that Pack writes.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			
			length += 2; // DestID.
			
			return length;
		}
		#endregion

		#region ISpecificCloneable< GetIpv6DynamicBindingsRequest > Members

		public GetIpv6DynamicBindingsRequest Clone()
		{
			GetIpv6DynamicBindingsRequest clone = new GetIpv6DynamicBindingsRequest();
			
			clone.DestID = DestID;
			
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		
		#endregion

		/// <summary>
		/// Typed wrapper over the base send result; its Request and Response properties cast to
		/// this message's classes.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				if( IsSuccess )
				{
					// On success, a reply whose DestID differs from the request's raises
					// IDFieldMismatchException; for example, sent 3 and received 4 throws.
					if( !this.Request.DestID.Equals( this.Response.DestID ) )
					{
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID ) );
					}
				}
			}
			
			public new GetIpv6DynamicBindingsRequest Request
			{
				get
				{
					return (GetIpv6DynamicBindingsRequest)base.Request;
				}
			}
			
			public new GetIpv6DynamicBindingsResponse Response
			{
				get
				{
					return (GetIpv6DynamicBindingsResponse)base.Response;
				}
			}
		}
	}
}
