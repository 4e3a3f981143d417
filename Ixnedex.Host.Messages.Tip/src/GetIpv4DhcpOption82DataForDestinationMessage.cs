/*
 * Defines the request and response pair for message ID 502, which asks for the DHCP option 82
 * bytes held for a 16-bit destination ID. A caller builds the request and calls one of the Send
 * overloads, which hand the request and an empty response object to OltCommunication.Send.
 * SendResult wraps the reply and, on success, checks that the response echoes the same DestID.
 * Both messages serialize their fields in declaration order with BinaryWriter and BinaryReader,
 * and GetByteLength must stay in step with Pack.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.Common;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{	
    /// <summary>
    /// Get formatted DHCP option 82 data for specified destination ID
    /// </summary>
    public sealed class GetIpv4DhcpOption82DataForDestinationRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetIpv4DhcpOption82DataForDestinationRequest>
    {		
	    private ushort destID;
		
		public GetIpv4DhcpOption82DataForDestinationRequest()
		{
			destID = 0;
		}
		
		public GetIpv4DhcpOption82DataForDestinationRequest(ushort destID) : this()
		{
			DestID = destID;
		}
		
		public ushort DestID {get { return destID; } set { destID = value; }}
		
		ushort IMessagePart.MessageID {get { return 502;}}
		
		public SendResult Send(OltCommunication olt)
		{
			// Each call passes a new empty response object for the exchange to fill; the three
			// overloads differ only in how the timeout is given.
			return new SendResult(olt.Send(this, new GetIpv4DhcpOption82DataForDestinationResponse()));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetIpv4DhcpOption82DataForDestinationResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetIpv4DhcpOption82DataForDestinationResponse(), timeoutMs));
		}
		
		public bool Equals(GetIpv4DhcpOption82DataForDestinationRequest other)
		{
			if((object)other == null) { return false; }
			return DestID.Equals(other.DestID);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes the ushort as 2 little-endian bytes, matching the 2 counted in
			// GetByteLength and the ReadUInt16 in Unpack.
			writer.Write(DestID);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}
		
		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			return length;
		}
		
		public GetIpv4DhcpOption82DataForDestinationRequest Clone()
		{
			GetIpv4DhcpOption82DataForDestinationRequest copy = new GetIpv4DhcpOption82DataForDestinationRequest();
			copy.DestID = DestID;
			return copy;
		}
		
		object ICloneable.Clone() { return Clone(); }
		
		public SetIpv4DhcpOption82DataForDestinationResponse ToSetResponse()
		{
			SetIpv4DhcpOption82DataForDestinationResponse result = new SetIpv4DhcpOption82DataForDestinationResponse();
			result.DestID = DestID;
			return result;
		}
		
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if(IsSuccess)
				{
					// The check runs only when the send succeeded; a reply for another destination
					// throws IDFieldMismatchException from this constructor, so Send throws
					// instead of returning a result.
					if(!Request.DestID.Equals(Response.DestID))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
					}
				}
			}
			
			/// <summary>
			/// The cast through object narrows the base-typed Request to this message type and
			/// throws InvalidCastException if the base holds another type.
			/// </summary>
			public new GetIpv4DhcpOption82DataForDestinationRequest Request {get { return (GetIpv4DhcpOption82DataForDestinationRequest)(object)base.Request; }}
			
			public new GetIpv4DhcpOption82DataForDestinationResponse Response {get { return (GetIpv4DhcpOption82DataForDestinationResponse)(object)base.Response; }}
		}
    }


    public sealed class GetIpv4DhcpOption82DataForDestinationResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetIpv4DhcpOption82DataForDestinationResponse>
    {		
	    private ushort destID;
		
	    private BoundedList<byte> data;
		
		public GetIpv4DhcpOption82DataForDestinationResponse()
		{
			destID = 0;
			data = new BoundedList<byte>();
		}
		
		public ushort DestID {get { return destID; } set { destID = value; }}
		
		public byte DataCount {get { return (byte)Data.Count; }}
		
		public BoundedList<byte> Data
		{
			get { return data; }
			set
			{
				// Null throws, and the replacement list must have the same MinimumEntries and
				// MaximumEntries as the current one, so the bounds set in the constructor are kept
				// across every swap.
				if((object)value == null) { throw new ArgumentNullException(); }
				if(value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				data = value;
			}
		}
		
		ushort IMessagePart.MessageID {get { return 502;}}
		
		public bool Equals(GetIpv4DhcpOption82DataForDestinationResponse other)
		{
			if((object)other == null) { return false; }
			return DestID.Equals(other.DestID) && Data.EntriesEqual(other.Data);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			// Wire layout is a 2-byte DestID, a 1-byte entry count, then one byte per entry.
			writer.Write(DataCount);
			for(int i = 0; i < Data.Count; i++)
			{
				writer.Write(Data[i]);
			}
		}
		
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			byte count = reader.ReadByte();
			// Clearing first drops entries left from earlier use; bytes are then read until the
			// list holds count entries, so a count of 0 reads nothing after the count byte.
			Data.Clear();
			while(Data.Count < count)
			{
				byte entry = reader.ReadByte();
				Data.Add(entry);
			}
		}
		
		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			length++;
			// For example, 4 data bytes give 2 + 1 + 4 = 7 bytes.
			length += Data.Count;
			return length;
		}
		
		public GetIpv4DhcpOption82DataForDestinationResponse Clone()
		{
			GetIpv4DhcpOption82DataForDestinationResponse copy = new GetIpv4DhcpOption82DataForDestinationResponse();
			copy.DestID = DestID;
			copy.Data = Data.Clone();
			return copy;
		}
		
		object ICloneable.Clone() { return Clone(); }
		
		public SetIpv4DhcpOption82DataForDestinationRequest ToSetRequest()
		{
			// Copies DestID and a clone of Data into a new Set request, turning a read result into
			// a request that writes the same values.
			SetIpv4DhcpOption82DataForDestinationRequest result = new SetIpv4DhcpOption82DataForDestinationRequest();
			result.DestID = DestID;
			result.Data = Data.Clone();
			return result;
		}
    }
}
