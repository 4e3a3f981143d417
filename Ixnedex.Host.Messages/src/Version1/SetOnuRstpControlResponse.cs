/*
 * Response to message 195. Its body is only the ONU MAC, inherited from
 * GetOnuRstpControlRequestBase, so it packs and unpacks 6 bytes.
 * SetOnuRstpControlRequest.SendResult compares this MAC with the request's, and ToGetRequest
 * builds a GetOnuRstpControlRequest for the same ONU.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetOnuRstpControlResponse : GetOnuRstpControlRequestBase, IMessageResponse, IEquatable<SetOnuRstpControlResponse>
	{
		#region Constructors

		public SetOnuRstpControlResponse() { }
		#endregion Constructors

		#region IMessageRequestResponseMembers

		/// <summary>
		/// Shares ID 195 with SetOnuRstpControlRequest.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 195; } }

		#endregion IMessageRequestResponseMembers

		#region Equals Method

		/// <summary>
		/// Adds no fields, so equality comes down to the inherited OnuMac comparison.
		/// </summary>
		public bool Equals(SetOnuRstpControlResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

		#region MessagePartBase Overrides
			public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		#region IHasByteLength Members

		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		#endregion
		#endregion
		#region Clone Methods

		/// <summary>
		/// OnuMac is the only value to copy, and it is taken through MacAddress.Clone.
		/// </summary>
		public SetOnuRstpControlResponse Clone()
		{
			var result = new SetOnuRstpControlResponse();
			result.OnuMac = OnuMac.Clone();
			return result;
		}

		#region ICloneable Members
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		#endregion Clone Methods

		#region non-generated code

        #region ToGetRequest() conversion

        public GetOnuRstpControlRequest ToGetRequest() {
            GetOnuRstpControlRequest get = new GetOnuRstpControlRequest();
            get.OnuMac = OnuMac.Clone();
            return get;
        }

        #endregion

        #endregion
    }
}
