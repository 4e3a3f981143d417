using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set ONU Protection Switch State
	/// </summary>
	public class  SetOnuProtectionSwitchStateResponse : GetOnuProtectionSwitchStateRequestBase, IMessageResponse, IEquatable<SetOnuProtectionSwitchStateResponse>
	{
		/// <summary>
		/// Initializes a new instance of SetOnuProtectionSwitchStateResponse.
		/// </summary>
		public SetOnuProtectionSwitchStateResponse()
		{
		}
		
		/// <summary>
		/// Gets the Message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 638; } }

		/// <summary>
		/// Checks if this instance is equal to another instance of Set ONU Protection Switch State through value comparison.
		/// </summary>
		public bool Equals(SetOnuProtectionSwitchStateResponse other)
		{
			// The reply carries only the ID field inherited from the Get request base, so equality
			// compares just the EPON port.
			if (other == null)
				return false;

			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the Set ONU Protection Switch State into a binary stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the Set ONU Protection Switch State from a binary stream.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the Set ONU Protection Switch State.
		/// </summary>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Creates a cloned copy of Set ONU Protection Switch State.
		/// </summary>
		public SetOnuProtectionSwitchStateResponse Clone()
		{
			var clone = new SetOnuProtectionSwitchStateResponse();
			// Only EponPort exists on this type, so cloning it copies the whole message.
			clone.EponPort = EponPort.Clone();
			return clone;
		}
		
		/// <summary>
		/// Gets a copy of this object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Convert this response message into a Get ONU Protection Switch State Request message
		/// </summary>
		public GetOnuProtectionSwitchStateRequest ToGetRequest()
		{
			// Turns the reply into a Get request for the same port, useful for reading the state
			// back.
			var newMessage = new GetOnuProtectionSwitchStateRequest();
			newMessage.EponPort = EponPort.Clone();
			return newMessage;
		}
		
	}
}
