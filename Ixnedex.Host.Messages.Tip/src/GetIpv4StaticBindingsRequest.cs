using System;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get all statically defined IPv4 DHCP bindings on a destination
	/// </summary>
	public sealed class GetIpv4StaticBindingsRequest
		: PackableBase, IMessageRequest, IEquatable<GetIpv4StaticBindingsRequest>
	{
		#region Public Declarations
		/// <summary>
		/// Message results object
		/// Provides type safety and access to all response fields
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// A successful reply whose DestID differs from the request's is rejected by throwing,
			/// so callers never receive a reply for another destination.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base (result)
			{
				//Check for id field mismatches 
				if (IsSuccess)
				{
					if (!Request.DestID.Equals(Response.DestID))
						throw new IDFieldMismatchException(
							string.Format(
								"ID field mismatch! DestID value was {0}, is now {1}",
								Request.DestID, Response.DestID));
				}
			}

			/// <summary>
			/// The request sent to get this response
			/// </summary>
			public new GetIpv4StaticBindingsRequest Request
			{ get { return (GetIpv4StaticBindingsRequest)base.Request; } }

			/// <summary>
			/// The response received
			/// </summary>
			public new GetIpv4StaticBindingsResponse Response
			{ get { return (GetIpv4StaticBindingsResponse)base.Response; } }
		}
		#endregion

		#region Fields
		private ushort destID;
		#endregion
			
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public GetIpv4StaticBindingsRequest()
		{
			destID = 0;
		}

		/// <summary>
		/// Get all statically defined IPv4 DHCP bindings on a destination
		/// </summary>
		public GetIpv4StaticBindingsRequest(ushort destID)
		: this()
		{
			DestID = destID;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Target destination ID
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		/// <summary>
		/// Must stay equal to the response's MessageID for message 506, or a reply would not be
		/// paired with this request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 506; } }
		#endregion

		#region Methods
		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with default timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public GetIpv4StaticBindingsRequest.SendResult Send(OltCommunication olt)
		{
			// A fresh empty response is handed to Send to be filled from the reply before the
			// DestID check runs.
			return new GetIpv4StaticBindingsRequest.SendResult(
				olt.Send(this, new GetIpv4StaticBindingsResponse()));
		}

		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with given timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <param name="timeout">timeout for the operation</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public GetIpv4StaticBindingsRequest.SendResult Send(OltCommunication olt,
			TimeSpan timeout)
		{
			return new GetIpv4StaticBindingsRequest.SendResult(
				olt.Send(this, new GetIpv4StaticBindingsResponse(), timeout));
		}

		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with given timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <param name="timeoutMs">timeout for the operation, in milliseconds</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public GetIpv4StaticBindingsRequest.SendResult Send(OltCommunication olt,
			int timeoutMs)
		{
			return new GetIpv4StaticBindingsRequest.SendResult(
				olt.Send(this, new GetIpv4StaticBindingsResponse(), timeoutMs));
		}

		/// <summary>
		/// Returns true if both messages have the same data
		/// </summary>
		public bool Equals(GetIpv4StaticBindingsRequest other)
		{
			if ((object)other == null)
				return false;

			return DestID.Equals(other.DestID);
		}

		/// <summary>
		/// Pack binary data into a stream
		/// </summary>
		/// <param name="writer">The stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire layout is just the 2-byte DestID; keep it in step with Unpack and
			// GetByteLength.
			writer.Write(DestID);
		}

		/// <summary>
		/// Unpack binary data from a stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}

		/// <summary>
		/// Returns the byte length of this object
		/// </summary>
		public int GetByteLength()
		{
			int ar = 0;
			// Two bytes for the ushort DestID, so a request is always 2 bytes long.
			ar += 2;

			return ar;
		}

		/// <summary>
		/// Returns a object that is a deep copy of this one
		/// </summary>
		public GetIpv4StaticBindingsRequest Clone()
		{
			GetIpv4StaticBindingsRequest ar = new GetIpv4StaticBindingsRequest();
			ar.DestID = DestID;

			return ar;
		}

		object System.ICloneable.Clone()
		{ return Clone(); }

		#endregion
	}
}
