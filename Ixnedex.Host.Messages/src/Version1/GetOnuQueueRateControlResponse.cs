using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get ONU Queue Rate Control Response
	/// 
	/// </summary>
	public class GetOnuQueueRateControlResponse : GetOnuQueueRateControlResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuQueueRateControlResponse>
	{
        /// <summary>
        /// Create a new object initialized to default values.
        /// </summary>
		public GetOnuQueueRateControlResponse()
		{}
		
		ushort IMessagePart.MessageID { get { return 0x008B; } }



		/// <summary>
		/// Compare if all the values of this and other are equal. 
		/// List properties are compared element by element.
		/// </summary>
		public bool Equals(GetOnuQueueRateControlResponse other)
		{
			if (other == null)
				return false;
				
			return base.Equals(other);
		}
		
		/// <summary>
		/// Convert this object's data to a byte array
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

        /// <summary>
        /// Convert a byte array to this object's data
        /// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
        /// <summary>
        /// Get the number of bytes expected to encode this object.
        /// </summary>
		public override int GetByteLength()
		{
			int bytes = base.GetByteLength();
			
			return bytes;
		}
		
        /// <summary>
        /// Make a deep copy of this object.
        /// </summary>
		public new GetOnuQueueRateControlResponse Clone()
		{
			GetOnuQueueRateControlResponse val = new GetOnuQueueRateControlResponse();

			val.Onu = Onu.Clone();
			// QueueRates.Clone must keep the same bounds, or the setter throws ArgumentException.
			val.QueueRates = QueueRates.Clone();
			
			return val;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		

		

		
        /// <summary>
        /// Create the corresponding Set request from the source response object.
        /// </summary>
		public SetOnuQueueRateControlRequest ToSetRequest()
		{
			SetOnuQueueRateControlRequest request = new SetOnuQueueRateControlRequest();
			request.Onu = Onu.Clone();
			// The data is cloned so that editing the Set request does not change this response.
			request.QueueRates = QueueRates.Clone();
			return request;
		}
	}
}
