/*
 * Response to AddBlockedLink, holding only the EponPort that comes back; it packs, unpacks,
 * compares and clones by delegating to that PortLabel.
 */
using System;
using System.IO;
using System.ComponentModel;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// AddBlockedLinkResponse
	/// </summary>
	public class AddBlockedLinkResponse : PackableNotifyBase, IMessageResponse, IEquatable<AddBlockedLinkResponse>, ICloneable
	{
		private PortLabel eponPort;

		public AddBlockedLinkResponse()
            : base()
		{
			eponPort = new PortLabel();
		}

		public PortLabel EponPort
		{
			get { return eponPort; }
			set
			{
				if (value == this.EponPort) return;
				if (value == null) throw new ArgumentNullException();

				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
			}
		}

		/// <summary>
		/// Reports 16, the same ID as AddBlockedLinkRequest and AddBlockedLinkDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 16;  }
		}

		public bool Equals(AddBlockedLinkResponse other)
		{
			if (other == null) return false;
			return EponPort.Equals(other.EponPort);
		}

		public override void Pack(BinaryWriter writer)
		{
			EponPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try {
				EponPort.Unpack(reader);
			}
			catch (Exception) {
				// Any failure reading the port, including a short stream, becomes a
				// MessageUnpackException naming EponPort.
				throw new MessageUnpackException("EponPort");
			}
		}

		public virtual int GetByteLength()
		{
			int result = 0;
			// Fixed at 8 bytes, the same count AddBlockedLinkRequest uses for EponPort.
			result += 8;
			return result;
		}

		public AddBlockedLinkResponse Clone()
		{
			AddBlockedLinkResponse result = new AddBlockedLinkResponse();
			// Assigns the port's Clone result instead of sharing the same instance.
			result.EponPort = this.EponPort.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
