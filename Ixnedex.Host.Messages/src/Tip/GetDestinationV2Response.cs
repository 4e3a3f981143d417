/*
 * Response to message 0x0294 that holds Id, DomainId and Links through its base class and adds
 * cloning and conversion into a Set request. Pack, Unpack and GetByteLength pass straight to the
 * base class.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetDestinationV2Response : GetDestinationV2ResponseBase, IMessageResponse, IEquatable<GetDestinationV2Response>
	{
		public GetDestinationV2Response()
		{
		}

		# region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x0294;
			}
		}
		# endregion


		#region IEquatable<GetDestinationV2Response> Members

		public bool Equals(GetDestinationV2Response other)
		{
			if (other == null)
				return false;
			if (!base.Equals(other))
				return false;
			return true;
		}

		#endregion

		#region PackableBase overrides

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			var byteLength = base.GetByteLength();
			return byteLength;
		}
		#endregion

		/// <summary>
		/// The copy gets its own cloned Links list instead of sharing this response's list object.
		/// </summary>
		public GetDestinationV2Response Clone()
		{
			var clone = new GetDestinationV2Response();
			clone.Id = this.Id;
			clone.DomainId = this.DomainId;
			clone.Links = this.Links.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Builds the Set request that writes these values back, again with its own cloned Links
		/// list.
		/// </summary>
		public SetDestinationV2Request ToSetRequest()
		{
			var result = new SetDestinationV2Request();
			result.Id = this.Id;
			result.DomainId = this.DomainId;
			result.Links = this.Links.Clone();
			return result;
		}
	}
}
