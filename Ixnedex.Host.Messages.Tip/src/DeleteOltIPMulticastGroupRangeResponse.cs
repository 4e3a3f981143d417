using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.IO;
using Utilities.Conversions;
using Ixnedex.Host.MessageFramework.Fields;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// OLT response to deleting per-group range entries
	/// </summary>
	public sealed class DeleteOltIPMulticastGroupRangeResponse : PackableBase, IMessageResponse, IEquatable<DeleteOltIPMulticastGroupRangeResponse>
	{
		private UInt16 domainId;

		/// <summary>
		/// Default constructor; creates a new DeleteOltIPMulticastGroupRangeResponse initialized to its defaults
		/// </summary>
		public DeleteOltIPMulticastGroupRangeResponse()
		{
			domainId = 0;
		}

		/// <summary>
		/// User-specified domain ID
		/// </summary>
		public UInt16 DomainId { get { return domainId; } set { domainId = value; } }

		/// <summary>
		/// This must match the request's MessageID, 458.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 458; } }

		/// <summary>
		/// Compare this instance to another, checking for exact value equality
		/// </summary>
		public bool Equals(DeleteOltIPMulticastGroupRangeResponse other)
		{
			if (other == null) { return false; }
			return DomainId.Equals(other.DomainId);
		}
		/// <summary>
		/// Write this instance to the given BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
		}
		/// <summary>
		/// Read the fields of this instance from the given BinaryReader
		/// </summary>
		/// <param name="reader">BinaryReader to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
		}
		/// <summary>
		/// Return the number of bytes required to write this instance of this message
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 size = 0;
			size += 2;
			return size;
		}

		/// <summary>
		/// Create an exact copy of this instance
		/// </summary>
		public DeleteOltIPMulticastGroupRangeResponse Clone()
		{
			DeleteOltIPMulticastGroupRangeResponse ret = new DeleteOltIPMulticastGroupRangeResponse();
			ret.DomainId = DomainId;
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Copies known values in this response to a GetOltIPMulticastGroupRange message request
		/// </summary>
		public GetOltIPMulticastGroupRangeRequest ToGetRequest()
		{
			GetOltIPMulticastGroupRangeRequest ret = new GetOltIPMulticastGroupRangeRequest();
			ret.DomainId = DomainId;
			return ret;
		}
		/// <summary>
		/// Copies known values in this response to a AddOltIPMulticastGroupRange message response
		/// </summary>
		public AddOltIPMulticastGroupRangeResponse ToAddResponse()
		{
			AddOltIPMulticastGroupRangeResponse ret = new AddOltIPMulticastGroupRangeResponse();
			ret.DomainId = DomainId;
			return ret;
		}
	}
}
