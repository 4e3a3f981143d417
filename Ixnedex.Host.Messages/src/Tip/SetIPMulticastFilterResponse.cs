/*
 * Response half of message 447, holding only the ONU port label that the OLT sends back.
 * SetIPMulticastFilterRequest.SendResult compares this label with the request's port. Packing
 * writes just the label, which GetByteLength counts as 8 bytes.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetIPMulticastFilterResponse : PackableNotifyBase, IMessageResponse
	{
		ushort IMessagePart.MessageID { get { return 447; } }

		PortLabel onuPort;

		// Default constructor
		public SetIPMulticastFilterResponse()
		{
			onuPort = new PortLabel();
		}

		// Field accessors
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				// Assigning the current value returns early without raising PropertyChanged. Null
				// is rejected so that the label can always be packed, cloned and compared.
				if (value == OnuPort)
					return;
				if (value == null)
					throw new ArgumentNullException();

				onuPort = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
			}
		}
		// IEquatable
		public bool Equals(SetIPMulticastFilterResponse other)
		{
			if (other == null)
				return false;

			return OnuPort.Equals(other.OnuPort);
		}

		// Packable
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			// Any read failure becomes a MessageUnpackException naming OnuPort, and the inner
			// exception is not kept.
			try { OnuPort.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("OnuPort"); }
		}
		// IByteLengthProvider
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 8;
			return length;
		}

		// ICloneable
		public SetIPMulticastFilterResponse Clone()
		{
			SetIPMulticastFilterResponse clone = new SetIPMulticastFilterResponse();
			clone.OnuPort = this.OnuPort.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
