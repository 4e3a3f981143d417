/*
 * Holds the reply to the add-range request, which carries only the domain ID. Pack and Unpack move
 * it as a single UInt16, so GetByteLength is always 2. Equality compares only DomainId, and the
 * conversions pass that domain ID into a Get request or a Delete response.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class AddOltIPMulticastGroupRangeResponse : PackableBase, IMessageResponse, IEquatable<AddOltIPMulticastGroupRangeResponse>
	{
		#region Instance Vars
		private UInt16 domainId;
		#endregion

		#region Constructors
		public AddOltIPMulticastGroupRangeResponse()
		{
			this.domainId = 0;
		}
		#endregion

		#region Properties
		public UInt16 DomainId
		{
			get { return domainId; }
			set { this.domainId = value; }
		}
		/// <summary>
		/// Same ID as AddOltIPMulticastGroupRangeRequest, which pairs the two.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 0x01C9; } }
		#endregion

		#region Methods

		public bool Equals(AddOltIPMulticastGroupRangeResponse other)
		{
			if (other == null)
				return false;
			return DomainId.Equals(other.DomainId);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
		}

		public override void Unpack(BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
		}

		public int GetByteLength()
		{
			int size = 0;
			size += sizeof(UInt16);
			return size;
		}

		public AddOltIPMulticastGroupRangeResponse Clone()
		{
			AddOltIPMulticastGroupRangeResponse ret = new AddOltIPMulticastGroupRangeResponse();
			ret.DomainId = DomainId;
			return ret;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Only DomainId is carried over; neither target is given any other field here.
		/// </summary>
		public GetOltIPMulticastGroupRangeRequest ToGetRequest()
		{
			GetOltIPMulticastGroupRangeRequest ret = new GetOltIPMulticastGroupRangeRequest();
			ret.DomainId = DomainId;
			return ret;
		}
		public DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse()
		{
			DeleteOltIPMulticastGroupRangeResponse ret = new DeleteOltIPMulticastGroupRangeResponse();
			ret.DomainId = DomainId;
			return ret;
		}

		#endregion

	}
}
