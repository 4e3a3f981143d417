using System;
using Ixnedex.Host.MessageFramework;


using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Provisions user-defined domain for specific mode and sets membership table sizes.
	/// </summary>
	public class SetDomainVersion2Response : SetDomainVersion2ResponseBase, IMessageResponse, ICloneable, IEquatable<SetDomainVersion2Response>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2Response class. This also
		/// sets all fields to their minimum or default values.
		/// </summary>
		public SetDomainVersion2Response() : base()
		{
		}
		
		
		/// <summary>
		/// Must match the request's message ID so the reply pairs with it.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 0x225; } }


		/// <summary>
		/// Tests for equality between all fields of this and the fields of the parameter object.
		/// </summary>
		/// <param name="other">
		/// An object to compare to.
		/// </param>
		/// <returns>
		/// True if the values are all the same, false otherwise
		/// </returns>
		public Boolean Equals(SetDomainVersion2Response other)
		{
			if(!(other != null))
				return false;
			
			// There are no fields beyond the base, so equality is the Id comparison done in the
			// base.
			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the contents of the object into a byte array.
		/// </summary>
		/// <remarks>
		///	Usage:
		///	  MessagePart msg = new MessageClass();
		///	  byte[] bytes = Pack(msg);
		/// </remarks>
		/// <param name="writer">
		/// The BinaryWriter used to write the object's byte representation to.
		/// </param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
        
		/// <summary>
		/// Unpacks the contents of a byte array into this object.
		/// </summary>
		/// <remarks>
		/// Usage:
		///   Message msg = new MessageClass();
		///   msg.Unpack(bytes);
		/// </remarks>
		/// <param name="reader">
		/// The BinaryReader streaming the input data.
		/// </param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Length of the message, in bytes.
		/// </summary>
		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Clones a message.
		/// </summary>
		/// <returns>
		/// New clone.
		/// </returns>
		public SetDomainVersion2Response Clone()
		{
			var copy = new SetDomainVersion2Response();
			// Only Id exists to copy.
			copy.Id = this.Id;
			
			return copy;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Maps matching request message fields to the values of this response.
		/// </summary>
		/// <example>
		///   request.PacketId = response.PacketId;
		/// </example>
		/// <returns>
		/// A new response message with fields matching those in the current response.
		/// </returns>
		public GetDomainVersion2Request ToGetRequest()
		{
			// Builds the Get request that reads back the domain this reply refers to, keyed by Id.
			// It is used by the descriptor's response converter.
			GetDomainVersion2Request request = new GetDomainVersion2Request();
			request.Id = this.Id;
			return request;
		}
		

	}
}
