/*
 * Carries the request half of message 482, whose single payload is a 16-bit DestID. It packs and
 * unpacks that value as two bytes, reports the matching length, clones and compares itself by
 * DestID. The Send overloads pass the request to an OltCommunication with a new response object
 * and wrap the outcome in SendResult. SendResult's constructor checks that a successful reply
 * echoes the same DestID.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class ClearIpv6DhcpRelayAgentDestinationParametersRequest : PackableBase, IMessageRequest, IEquatable<ClearIpv6DhcpRelayAgentDestinationParametersRequest>
	{
		public ClearIpv6DhcpRelayAgentDestinationParametersRequest()
		{
			destID = 0;
		}
		
		/// <summary>
		/// Runs the parameterless constructor first, so destID is zeroed before the given value is
		/// stored.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersRequest( UInt16 destID ) : this()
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
		
		/// <summary>
		/// Explicit implementation, reachable only through IMessagePart; 482 matches the MessageID
		/// in this message's descriptor.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
                       get
                       {
			       return 482;
		       }
		}

		/// <summary>
		/// All three overloads differ only in whether a timeout (TimeSpan or milliseconds) is
		/// forwarded to olt.Send; each wraps the result in a SendResult, so a successful reply with
		/// another DestID throws from inside Send.
		/// </summary>
		public SendResult Send( OltCommunication olt )
		{
			return new SendResult( olt.Send( this, new ClearIpv6DhcpRelayAgentDestinationParametersResponse() ) );
		}

		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new ClearIpv6DhcpRelayAgentDestinationParametersResponse(), timeout ) );
		}

		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
			return new SendResult( olt.Send( this, new ClearIpv6DhcpRelayAgentDestinationParametersResponse(), timeoutMs ) );
		}
		
		#region IEquatable< ClearIpv6DhcpRelayAgentDestinationParametersRequest > Members

		/// <summary>
		/// A null argument returns false rather than throwing; otherwise two requests are equal
		/// exactly when their DestID values match.
		/// </summary>
		public Boolean Equals( ClearIpv6DhcpRelayAgentDestinationParametersRequest other )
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
		/// BinaryWriter writes a UInt16 as two little-endian bytes, so DestID 0x0102 goes out as 02
		/// then 01; Unpack must read the same width in the same order.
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
		/// Must agree with Pack: one UInt16 gives a fixed length of 2.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			
			length += 2; // DestID.
			
			return length;
		}
		#endregion

		#region ISpecificCloneable< ClearIpv6DhcpRelayAgentDestinationParametersRequest > Members

		/// <summary>
		/// DestID is a value type, so the clone shares nothing with the original.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersRequest Clone()
		{
			ClearIpv6DhcpRelayAgentDestinationParametersRequest clone = new ClearIpv6DhcpRelayAgentDestinationParametersRequest();
			
			clone.DestID = DestID;
			
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		
		#endregion

		/// <summary>
		/// Narrows the base send result to this message's request and response types and checks the
		/// ID field as it is built.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// Only a successful exchange is checked; on failure there may be no usable
				// response to compare.
				if( IsSuccess )
				{
					// Example: a request sent with DestID 5 and answered with DestID 6 throws
					// IDFieldMismatchException with the text "DestID value was 5, is now 6".
					if( !this.Request.DestID.Equals( this.Response.DestID ) )
					{
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID ) );
					}
				}
			}
			
			/// <summary>
			/// Hides the base property with a typed one; the cast assumes the base result holds
			/// this message's request.
			/// </summary>
			public new ClearIpv6DhcpRelayAgentDestinationParametersRequest Request
			{
				get
				{
					return (ClearIpv6DhcpRelayAgentDestinationParametersRequest)base.Request;
				}
			}
			
			public new ClearIpv6DhcpRelayAgentDestinationParametersResponse Response
			{
				get
				{
					return (ClearIpv6DhcpRelayAgentDestinationParametersResponse)base.Response;
				}
			}
		}
	}
}
