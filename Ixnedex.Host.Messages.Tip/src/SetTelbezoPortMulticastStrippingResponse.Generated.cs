/*
 * Acknowledges a Set request under message ID 307 and carries only the port label, so its wire
 * form and GetByteLength are just the label's. The Get descriptor's request converter produces
 * this type, and ToGetRequest builds a Get request for the same port from it.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
#region Message/Response

	public sealed class SetTelbezoPortMulticastStrippingResponse : PackableBase, IMessageResponse, IEquatable<SetTelbezoPortMulticastStrippingResponse>
	{
		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel targetPort;
		

		public SetTelbezoPortMulticastStrippingResponse()
			:base()

		{
			targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel();
		}
		
		#region Field Properties

		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				targetPort = value;
			}
		}
		
		#endregion

		ushort IMessagePart.MessageID
		{
			get { return (ushort)307; }
		}
		
		/// <summary>
		/// Equality rests on the port label alone, because it is the only field this response has.
		/// </summary>
		public bool Equals(SetTelbezoPortMulticastStrippingResponse other)
		{
			if (other == null)
				return false;

			if (!this.TargetPort.Equals(other.TargetPort)) return false; 
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack((BinaryWriter)writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.TargetPort.Unpack((BinaryReader)reader);
		}
		
		public int GetByteLength()
		{
			int retVal = 0;
			retVal += this.TargetPort.GetByteLength();
			return retVal;
		}
		
		public SetTelbezoPortMulticastStrippingResponse Clone()
		{
			var clone = new SetTelbezoPortMulticastStrippingResponse();
			clone.TargetPort = this.TargetPort.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
#region Request/Response Specific
		/// <summary>
		/// Gives the new Get request a label taken from TargetPort.Clone() instead of this
		/// response's own reference.
		/// </summary>
		public GetTelbezoPortMulticastStrippingRequest ToGetRequest()
		{
			var request = new GetTelbezoPortMulticastStrippingRequest();
			request.TargetPort= this.TargetPort.Clone();
			return request;
		}
#endregion

	}
	
#endregion

}
