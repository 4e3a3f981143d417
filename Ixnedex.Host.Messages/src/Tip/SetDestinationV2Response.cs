/*
 * Reply to message 661 whose body is only the two-byte Id inherited from
 * GetDestinationV2RequestBase. It adds the message ID, a clone that copies the Id, and conversion
 * to a Get Destination V2 request carrying that same Id.
 */
using System;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetDestinationV2Response : GetDestinationV2RequestBase, IMessageResponse
	{
		#region Constructors

		public SetDestinationV2Response() : base()
		{
		}

		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return 661;
			}
		}

		#endregion

		#region IBytePackable Members

		public bool Equals(SetDestinationV2Response other)
		{
			if(other == null)
				return false;
			return base.Equals(other);
		}
#endregion

#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
#endregion

#region IHasByteLength Members
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}
#endregion

		#region ICloneable Members

		public new SetDestinationV2Response Clone()
		{
			SetDestinationV2Response newObj = new SetDestinationV2Response();
			newObj.Id = Id;
			// Id is the only field, so copying it makes a complete clone.
			return newObj;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Message Converters
		/// <summary>
		/// The Get request of message 660 also holds only an Id, so no other field needs mapping.
		/// </summary>
		public GetDestinationV2Request ToGetRequest()
		{
			GetDestinationV2Request result = new GetDestinationV2Request();
			result.Id = Id;

			return result;
		}
		#endregion
	}
}
