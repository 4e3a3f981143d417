/*
 * Reply to message 183. The only value it carries is the OnuPort inherited from the Get request
 * base. The request's SendResult compares that port with the one it sent. Clone, ToGetRequest and
 * ToDeleteResponse each produce a new object holding a clone of the port and nothing else.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Errors;
	using Ixnedex.Host.Messages.Version1.Structures;
	using System.IO;
	using System;
	using Utilities;

	public class SetOnuRulesAdvancedResponse : GetOnuRulesAdvancedRequestBase, IMessageResponse, IEquatable<SetOnuRulesAdvancedResponse>
	{

		public SetOnuRulesAdvancedResponse()
		{
		}

		/// <summary>
		/// Must stay 183 so the framework matches this reply to SetOnuRulesAdvancedRequest.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 183;
			}
		}

		#region IEquatable optional methods

		public bool Equals(SetOnuRulesAdvancedResponse other)
		{
			if ((object)other == null) return false;
			return base.Equals(other);
		}

		#endregion

		#region Serialization Methods

		/// <summary>
		/// Serialization is entirely the base's, so the reply's size is that of the Get request
		/// layout.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		#endregion // Serialization Methods

		#region ICloneable Optional Methods

		/// <summary>
		/// Only the port is copied, and it is cloned so the two objects don't share it.
		/// </summary>
		public new SetOnuRulesAdvancedResponse Clone()
		{
			var newMe = new SetOnuRulesAdvancedResponse();
			newMe.OnuPort = this.OnuPort.Clone();
			return newMe;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Optional Methods

		#region Message Conversion Methods

		/// <summary>
		/// Used by the descriptor's converter to the Get request (ID 182).
		/// </summary>
		public GetOnuRulesAdvancedRequest ToGetRequest()
		{
			var newMe = new GetOnuRulesAdvancedRequest();
			newMe.OnuPort = this.OnuPort.Clone();
			return newMe;
		}

		/// <summary>
		/// Used by the converter to the Delete response (ID 184). It copies only the port.
		/// </summary>
		public DeleteOnuRulesAdvancedResponse ToDeleteResponse()
		{
			var newMe = new DeleteOnuRulesAdvancedResponse();
			newMe.OnuPort = this.OnuPort.Clone();
			return newMe;
		}
		#endregion

	}
}
