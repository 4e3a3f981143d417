/*
 * Models the reply to message 532, which carries no body; packing, unpacking, byte length and
 * equality come from GetAutonomousMessageGenerationRequestBase, which writes and reads nothing and
 * reports a length of 0.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetAutonomousMessageGenerationResponse : GetAutonomousMessageGenerationRequestBase, IMessageResponse, IBytePackable, ICloneable, IEquatable<SetAutonomousMessageGenerationResponse>
	{
	    #region Constructors

		public SetAutonomousMessageGenerationResponse() {}
		#endregion Constructors

        ushort IMessagePart.MessageID { get { return 532; } }

        #region Equals

		public bool Equals(SetAutonomousMessageGenerationResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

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

		/// <summary>
		/// There is no state to copy, so a new instance is a complete clone.
		/// </summary>
		public new SetAutonomousMessageGenerationResponse Clone()
		{
			var retVal = new SetAutonomousMessageGenerationResponse();
			return retVal;
		}
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion ICloneable Members

		/// <summary>
		/// Returns an empty Get request; the descriptor's response converter uses it to turn a Set
		/// reply into a Get request.
		/// </summary>
		public GetAutonomousMessageGenerationRequest ToGetRequest()
		{
			var retVal = new GetAutonomousMessageGenerationRequest();
			return retVal;
		}
	}

}
