/*
 * Represents a reply message whose only content is a port label. Equality, packing, unpacking and
 * byte length therefore all come down to that one PortLabel.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltMpcpRegistrationGateModeResponse : PackableBase, IMessageResponse, IEquatable<SetOltMpcpRegistrationGateModeResponse>, ICloneable
	{
		private PortLabel port;
		public SetOltMpcpRegistrationGateModeResponse()
		{
			port = new PortLabel();
		}

		public PortLabel Port
		{
			get { return port; }
			set
			{
				if(value == null) { throw new ArgumentNullException(); }
				port = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 391; }
		}


		public bool Equals(SetOltMpcpRegistrationGateModeResponse other)
		{
			if(other == null) { return false; }
			if(!Port.Equals(other.Port)) { return false; }
			return true;
		}

		/// <summary>
		/// The body on the wire is just the packed port, so GetByteLength returns only the port's
		/// length.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
		}

		public int GetByteLength()
		{
			int length = 0;
			length += Port.GetByteLength();
			return length;
		}

		public SetOltMpcpRegistrationGateModeResponse Clone()
		{
			SetOltMpcpRegistrationGateModeResponse ret = new SetOltMpcpRegistrationGateModeResponse();
			ret.Port = Port.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// The new request gets the Clone result of this port, not the same PortLabel reference.
		/// </summary>
		public GetOltMpcpRegistrationGateModeRequest ToGetRequest()
		{
			GetOltMpcpRegistrationGateModeRequest ret = new GetOltMpcpRegistrationGateModeRequest();
			ret.Port = Port.Clone();
			return ret;
		}
	}
}
