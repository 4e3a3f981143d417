/*
 * Carries the reply to message 284: a target port and its classification rules, with fields,
 * packing and equality in GetTelbezoClassificationResponseBase. This class adds deep copying. It
 * also builds add or delete requests from the same port and rules, so a fetched classification can
 * feed either message.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    [HostMessageClass]
	public class GetTelbezoClassificationResponse : GetTelbezoClassificationResponseBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoClassificationResponse>
	{
		public GetTelbezoClassificationResponse()
		{
		}
		
		#region IMessagePart
		ushort IMessagePart.MessageID { get { return 284; } }
		#endregion

        #region IEquatable
		public bool Equals(GetTelbezoClassificationResponse other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return base.Equals((GetTelbezoClassificationResponseBase)other);
		}
        #endregion

        override public void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}
		
		override public void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}

		override public int GetByteLength() {
			int length = base.GetByteLength();
			return length;
		}

		public GetTelbezoClassificationResponse Clone()
		{
			// Both the port and the rule list are cloned, so later changes to the copy leave this
			// response untouched.
			var n = new GetTelbezoClassificationResponse();
			n.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
			n.Rules = Rules.Clone();
			return n;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

        /// <summary>
        /// Create a request using the values in this response
        /// </summary>
		public AddTelbezoClassificationRequest ToAddRequest()
		{
			// The port and rules are cloned rather than shared, so editing the new request cannot
			// alter this response.
			var n = new AddTelbezoClassificationRequest();
			n.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
			n.Rules = Rules.Clone();
			return n;
		}

        /// <summary>
        /// Create a request using the values in this response
        /// </summary>
		public DeleteTelbezoClassificationRequest ToDeleteRequest()
		{
			// Copies the same way as ToAddRequest, producing the delete request.
			var n = new DeleteTelbezoClassificationRequest();
			n.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
			n.Rules = Rules.Clone();
			return n;
		}
    }
}
