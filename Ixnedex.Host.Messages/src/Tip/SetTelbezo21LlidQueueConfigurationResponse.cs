/*
 * Message 593 response, carrying only the target port inherited from the request base, so its
 * packing, unpacking and size are exactly those of that single port label. Clone and ToGetRequest
 * each build a new object and assign it a clone of the port. ToGetRequest produces the get request
 * that the descriptor's converter returns for this response.
 */
using System;
using System.ComponentModel.Design;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	public class SetTelbezo21LlidQueueConfigurationResponse : GetTelbezo21LlidQueueConfigurationRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetTelbezo21LlidQueueConfigurationResponse>
	{

		public SetTelbezo21LlidQueueConfigurationResponse() { }


		/// <summary>
		/// Same ID as the request, readable only through IMessagePart.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 593; } }


		public new bool Equals(SetTelbezo21LlidQueueConfigurationResponse other)
		{
			if (other == null)
				return false;

			// After the null check, equality is decided in the base class by comparing TargetPort
			// alone.
			return base.Equals(other);
		}


		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}


		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}

		// override to make the response clonable
		new public SetTelbezo21LlidQueueConfigurationResponse Clone()
		{
			SetTelbezo21LlidQueueConfigurationResponse cloneResponse = new SetTelbezo21LlidQueueConfigurationResponse();
			cloneResponse.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			return cloneResponse;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		// convert a response to the a request.
		public GetTelbezo21LlidQueueConfigurationRequest ToGetRequest()
		{
			GetTelbezo21LlidQueueConfigurationRequest r = new GetTelbezo21LlidQueueConfigurationRequest();

			r.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();


			return r;
		}
	}
}
