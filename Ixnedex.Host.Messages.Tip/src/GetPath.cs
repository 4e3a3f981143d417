/*
 * Defines the request and response pair for message 375. The request carries only a 16-bit Id. The
 * response echoes that Id together with two path endpoints and a usage count. Send hands the
 * request and a new GetPathResponse to OltCommunication.Send. On success, SendResult checks that
 * the response Id equals the request Id. Both classes pack their fields in declaration order, so
 * Pack, Unpack and GetByteLength must change together. Each side can be turned into the matching
 * Set message carrying the same Id.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
#pragma warning disable 1591
	// Class definition for GetPathRequest
	public sealed class GetPathRequest : PackableBase, IMessageRequest, IEquatable<GetPathRequest>
	{
		/// <summary>
		/// Request and response both report 375, so the pair shares one message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 375; } }

		#region Member Variables
		ushort id;
		#endregion

		public GetPathRequest()
		{
			id = 0;
		}
		public GetPathRequest( ushort id )
			: this()
		{
			this.Id = id;
		}

		#region Member Properties
		public ushort Id
		{
			get { return id; }
			set
			{
				id = value;
			}
		}

		#endregion

		#region Sending
		/// <summary>
		/// Each overload passes a new GetPathResponse for the reply and wraps the outcome in
		/// SendResult, whose constructor can throw IDFieldMismatchException.
		/// </summary>
		public SendResult Send( OltCommunication olt )
		{
			return new SendResult( olt.Send( this, new GetPathResponse() ) );
		}
		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new GetPathResponse(), timeout ) );
		}
		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
			return new SendResult( olt.Send( this, new GetPathResponse(), timeoutMs ) );
		}
		#endregion

		/// <summary>
		/// Id is the only field, so it is the whole comparison; a null argument gives false.
		/// </summary>
		public bool Equals( GetPathRequest other )
		{
			if( other == null ) return false;
			return Id.Equals( other.Id );
		}

		public override void Pack( BinaryWriter writer )
		{
			writer.Write( Id );
		}

		public override void Unpack( BinaryReader reader )
		{
			Id = reader.ReadUInt16();
		}

		/// <summary>
		/// Always 2 bytes, matching the single UInt16 written by Pack.
		/// </summary>
		public int GetByteLength()
		{
			int result = 0;
			result += sizeof( System.UInt16 );
			return result;
		}

		public GetPathRequest Clone()
		{
			GetPathRequest result = new GetPathRequest();
			result.Id = Id;
			return result;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Only Id is copied into the new SetPathResponse.
		/// </summary>
		public SetPathResponse ToSetResponse()
		{
			SetPathResponse result = new SetPathResponse();
			result.Id = Id;
			return result;
		}

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// The Id check runs only on success. For example, request Id 5 with response Id 7
				// throws with "Id value was 5, is now 7".
				if( IsSuccess )
				{
					if( !Request.Id.Equals( Response.Id ) )
						throw new IDFieldMismatchException( string.Format( "ID field mismatch! Id value was {0}, is now {1}", Request.Id, Response.Id ) );
				}
			}

			public new GetPathRequest Request
			{
				// The cast goes through object to reach the concrete type from the base's stored
				// request.
				get { return (GetPathRequest)(object)base.Request; }
			}

			public new GetPathResponse Response
			{
				get { return (GetPathResponse)(object)base.Response; }
			}
		}
	};

	// Class definition for GetPathResponse
	public sealed class GetPathResponse : PackableBase, IMessageResponse, IEquatable<GetPathResponse>
	{
		ushort IMessagePart.MessageID { get { return 375; } }

		#region Member Variables
		ushort id;
		PathEndpoint endpointA;
		PathEndpoint endpointB;
		ushort usageCount;
		#endregion

		public GetPathResponse()
		{
			id = 0;
			// Endpoints start as new instances so Pack, Unpack, Equals and Clone never meet null,
			// and the setters keep that by rejecting null.
			endpointA = new PathEndpoint();
			endpointB = new PathEndpoint();
			usageCount = 0;
		}

		#region Member Properties
		public ushort Id
		{
			get { return id; }
			set
			{
				id = value;
			}
		}

		public PathEndpoint EndpointA
		{
			get { return endpointA; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				endpointA = value;
			}
		}

		public PathEndpoint EndpointB
		{
			get { return endpointB; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				endpointB = value;
			}
		}

		public ushort UsageCount
		{
			get { return usageCount; }
			set
			{
				usageCount = value;
			}
		}

		#endregion

		public bool Equals( GetPathResponse other )
		{
			if (other == null) return false;
			// Endpoint comparison relies on PathEndpoint.Equals, and all four fields must match.
			return Id.Equals(other.Id) &&
				EndpointA.Equals(other.EndpointA)  &&
				EndpointB.Equals(other.EndpointB)  &&
				UsageCount.Equals(other.UsageCount);
		}

		/// <summary>
		/// Wire order is Id, endpoint A, endpoint B, usage count; Unpack must read in exactly this
		/// order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write( Id );
			EndpointA.Pack( writer );
			EndpointB.Pack( writer );
			writer.Write( UsageCount );
		}

		public override void Unpack(BinaryReader reader)
		{
			Id = reader.ReadUInt16();
			// Endpoints are filled in place, so the existing endpoint objects are overwritten
			// rather than replaced.
			EndpointA.Unpack( reader );
			EndpointB.Unpack( reader );
			UsageCount = reader.ReadUInt16();
		}

		/// <summary>
		/// Total is 2 + length of A + length of B + 2 bytes.
		/// </summary>
		public int GetByteLength()
		{
			int result = 0;
			result += sizeof( System.UInt16 );
			result += EndpointA.GetByteLength();
			result += EndpointB.GetByteLength();
			result += sizeof( System.UInt16 );
			return result;
		}

		public GetPathResponse Clone()
		{
			GetPathResponse result = new GetPathResponse();
			result.Id = Id;
			// Endpoints are cloned so the copy shares no mutable endpoint object with this
			// instance.
			result.EndpointA = EndpointA.Clone();
			result.EndpointB = EndpointB.Clone();
			result.UsageCount = UsageCount;
			return result;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// UsageCount is not carried over; the Set request receives only Id and cloned endpoints.
		/// </summary>
		public SetPathRequest ToSetRequest()
		{
			SetPathRequest result = new SetPathRequest();
			result.Id = Id;
			result.EndpointA = EndpointA.Clone();
			result.EndpointB = EndpointB.Clone();
			return result;
		}
	};
#pragma warning restore 1591
}
