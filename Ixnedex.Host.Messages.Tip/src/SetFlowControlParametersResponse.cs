/*
 * Holds the reply to message 0x0F, which carries only the port; it packs, compares, clones and
 * converts to a get request using that single field.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetFlowControlParametersResponse : PackableBase, IMessageResponse, IEquatable<SetFlowControlParametersResponse>, ICloneable
	{
		private PortLabel port;

		public SetFlowControlParametersResponse()
		    : base()
		{
			// The Port setter rejects null, so port stays non-null for Pack, Unpack and
			// GetByteLength.
			port = new PortLabel();
		}

		public PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				port = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 0x0F; }
		}

		#region IEquatable Members

		public bool Equals(SetFlowControlParametersResponse other)
		{
			if (other == null)
			{
				return false;
			}

			// Equality depends only on Port.
			return this.Port.Equals(other.Port);
		}

		#endregion

		#region IBytePackable Members

		public sealed override void Pack(BinaryWriter writer)
		{
			port.Pack(writer);
		}

		public sealed override void Unpack(BinaryReader reader)
		{
			port.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		public Int32 GetByteLength()
		{
			Int32 size = 0;
			// The length is exactly the port's encoded length, since Pack writes nothing else.
			size += port.GetByteLength();
			return size;
		}

		#endregion

		#region ICloneable Members

		public SetFlowControlParametersResponse Clone()
		{
			SetFlowControlParametersResponse clone = new SetFlowControlParametersResponse();
			clone.Port = this.Port.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		public GetFlowControlParametersRequest ToGetRequest()
		{
		    // Builds a get request for the same port, passing Port through PortLabel.Clone as
		    // Clone does.
		    GetFlowControlParametersRequest clone = new GetFlowControlParametersRequest();
		    clone.Port = this.Port.Clone();
		    return clone;
		}
	}
}
