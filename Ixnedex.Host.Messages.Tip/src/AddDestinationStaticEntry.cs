using System;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
    ///	 Add/delete static entries per destination
	/// </summary>

		public sealed class AddDestinationStaticEntryRequest : PackableBase, IMessageRequest, IEquatable<AddDestinationStaticEntryRequest>
	{
		private UInt16 destID;
		/// <summary>
		/// Starts as a new MacAddress rather than null, so Pack, Unpack and Equals can use it
		/// without checks on a default-built request.
		/// </summary>
		private MacAddress mac;
		
		public 		AddDestinationStaticEntryRequest()
		{
				destID = 0;
				mac = new MacAddress();
				}
		
		public 		AddDestinationStaticEntryRequest(UInt16 destID, MacAddress mac) : this()
		{
				this.DestID = destID;
				this.Mac = mac;
				}
		
		/// <summary>
		/// Target destination ID
		/// </summary>
	
		public UInt16		DestID
		{
				get { return destID; }
				set { destID = value; }
				}
		
		public MacAddress		Mac
		{
				get { return mac; }
				set {
						// Null is refused so that Pack, Equals and Clone can always dereference
						// Mac.
						if (value == null) throw new ArgumentNullException();
						mac = value;
						}
				}
		
		UInt16 IMessagePart.MessageID
		{
				get {
						// The Add request and response share ID 467. The matching Delete message
						// uses 468.
						return (UInt16)467;
						}
				}
		
		/// <summary>
        /// Sends this message on the specified <see cref="OltCommunication" /> and returns the result.
        /// </summary>
        /// <param name="olt">The olt to communicate with.</param>
        /// <returns>The result of sending the request to the OLT.</returns>
		public SendResult Send(OltCommunication olt)
		{
				return new 		AddDestinationStaticEntryRequest.SendResult(olt.Send(this, new AddDestinationStaticEntryResponse()));
				}

		/// <summary>
        /// Sends this message on the specified <see cref="OltCommunication" /> and returns the result.
        /// </summary>
        /// <param name="olt">The olt to communicate with.</param>
        /// <param name="timeout">The minimum amount of time to wait for a response.</param>
        /// <returns>The result of sending the request to the OLT.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
				return new 		AddDestinationStaticEntryRequest.SendResult(olt.Send(this, new AddDestinationStaticEntryResponse(), timeout));
				}

		/// <summary>
        /// Sends this message on the specified <see cref="OltCommunication" /> and returns the result.
        /// </summary>
        /// <param name="olt">The olt to communicate with.</param>
        /// <param name="timeoutMs">The minimum amount of time to wait for a response, in milliseconds.</param>
        /// <returns>The result of sending the request to the OLT.</returns>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
				return new 		AddDestinationStaticEntryRequest.SendResult(olt.Send(this, new AddDestinationStaticEntryResponse(), timeoutMs));
				}

		public bool Equals(AddDestinationStaticEntryRequest other)
		{
				if (other == null) return false;
				if (!this.DestID.Equals(other.DestID)) return false;
				if (!this.Mac.Equals(other.Mac)) return false;
				return true;
				}

		public override void Pack(BinaryWriter writer)
		{
				// The wire layout is a 2-byte DestID followed by the MAC, 8 bytes in all as
				// GetByteLength counts them. BinaryWriter writes the UInt16 little-endian.
				writer.Write(this.DestID);
				this.Mac.Pack(writer);
				}
		
		public override void Unpack(BinaryReader reader)
		{
				DestID = reader.ReadUInt16();
				// Unpacks into the existing MAC object in place, rather than putting a new one in
				// its place.
				Mac.Unpack(reader);
				}
		
		public Int32 GetByteLength()
		{
				Int32 totalByteLength = 0;
				totalByteLength += 2;
				// The MAC takes 6 bytes: 2 + 6 = 8 total.
				totalByteLength += 6;
				return totalByteLength;
				}

		public AddDestinationStaticEntryRequest Clone()
		{
				var result = new AddDestinationStaticEntryRequest();
				result.DestID = this.DestID;
				// The MAC is cloned so the copy does not share a mutable address with this
				// request.
				result.Mac = this.Mac.Clone();
				return result;
				}
		
		Object ICloneable.Clone()
		{
				return this.Clone();
				}
		
		public DeleteDestinationStaticEntryRequest ToDeleteRequest()
		{
				var result = new DeleteDestinationStaticEntryRequest();
				result.DestID = this.DestID;
				// A Delete request carrying the same destination and MAC, so an added entry can be
				// removed.
				result.Mac = this.Mac.Clone();
				return result;
				}

		
		public sealed class SendResult : SendMessageResponse
		{
				
				internal SendResult(SendMessageResponse result) : base(result)
				{
						// The response only echoes DestID. On success, a differing value means the
						// reply does not belong to this request, and constructing the result
						// throws IDFieldMismatchException. Failed sends skip this check.
						if (base.IsSuccess) {
								if (!Request.DestID.Equals(Response.DestID))
										throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
								}
						}
				
				public AddDestinationStaticEntryRequest Request
				{
						get { return (AddDestinationStaticEntryRequest)(base.Request); }
						}
				
				public AddDestinationStaticEntryResponse Response
				{
						get { return (AddDestinationStaticEntryResponse)(base.Response); }
						}
				}
		}

		public sealed class AddDestinationStaticEntryResponse : PackableBase, IMessageResponse, IEquatable<AddDestinationStaticEntryResponse>
	{
		private UInt16 destID;
		
		public 		AddDestinationStaticEntryResponse()
		{
				destID = 0;
				}
		
		/// <summary>
		/// Target destination ID
		/// </summary>
	
		public UInt16		DestID
		{
				get { return destID; }
				set { destID = value; }
				}
		
		UInt16 IMessagePart.MessageID
		{
				get {
						return (UInt16)467;
						}
				}

		public bool Equals(AddDestinationStaticEntryResponse other)
		{
				if (other == null) return false;
				if (!this.DestID.Equals(other.DestID)) return false;
				return true;
				}

		public override void Pack(BinaryWriter writer)
		{
				// The response body is just the 2-byte destination ID echoed back.
				writer.Write(this.DestID);
				}
		
		public override void Unpack(BinaryReader reader)
		{
				DestID = reader.ReadUInt16();
				}
		
		public Int32 GetByteLength()
		{
				Int32 totalByteLength = 0;
				totalByteLength += 2;
				return totalByteLength;
				}

		public AddDestinationStaticEntryResponse Clone()
		{
				var result = new AddDestinationStaticEntryResponse();
				result.DestID = this.DestID;
				return result;
				}
		
		Object ICloneable.Clone()
		{
				return this.Clone();
				}
		
		public DeleteDestinationStaticEntryResponse ToDeleteResponse()
		{
				var result = new DeleteDestinationStaticEntryResponse();
				result.DestID = this.DestID;
				return result;
				}
		}
	
}
