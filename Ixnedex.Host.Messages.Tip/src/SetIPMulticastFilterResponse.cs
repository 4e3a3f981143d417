/*
 * Reply to the set-IP-multicast-filter request, carrying only the ONU port it applied to; its wire
 * form is just the packed port label.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetIPMulticastFilterResponse : PackableBase, IMessageResponse, IEquatable<SetIPMulticastFilterResponse>
	{
		private PortLabel onuPort;

		/// <summary>
		/// The port is created up front and the setter refuses null, so Pack, Unpack and Equals can
		/// always dereference it.
		/// </summary>
		public SetIPMulticastFilterResponse()
		{
			onuPort = new PortLabel();
		}

		/// <summary>
		/// Target ONU port.
		/// </summary>
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				onuPort = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get { return 0x1BF; }
		}

		public Boolean Equals(SetIPMulticastFilterResponse other)
		{
			if (other == null)
				return false;

			return OnuPort.Equals(other.OnuPort);
		}

		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
		}

		/// <summary>
		/// Fills the existing port in place, and SetIPMulticastFilterRequest.SendResult compares
		/// that value against the request's port.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			OnuPort.Unpack(reader);
		}

		public Int32 GetByteLength()
		{
			var length = 0;
			length += OnuPort.GetByteLength();
			return length;
		}

		public SetIPMulticastFilterResponse Clone()
		{
			var clone = new SetIPMulticastFilterResponse();
			clone.OnuPort = OnuPort.Clone();
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
