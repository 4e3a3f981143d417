namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.IO;

	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using IMessagePart = Ixnedex.Host.MessageFramework.IMessagePart;
	using IMessageResponse = Ixnedex.Host.MessageFramework.IMessageResponse;
	using IBytePackable = Ixnedex.Host.MessageFramework.IBytePackable;

	using IPackable = Utilities.IPackable;
	using IHasByteLength = Utilities.IHasByteLength;

	using Ixnedex.Host.Messages.Version1.Structures;

	// Message section.
	
	public class GetOnuArpReplicationDestinationResponse:GetOnuArpReplicationDestinationResponseBase, IMessageResponse, IMessagePart,
    	                   IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuArpReplicationDestinationResponse>
	{
		 // This message's response Message ID.
        ushort IMessagePart.MessageID
        {
        	// Same ID as the request, which pairs the reply with the Get request.
        	get { return 0xEE; }
        }

		/// <summary>
		/// Response class default constructor
		/// </summary>
        public GetOnuArpReplicationDestinationResponse()
        {
        }  

			/// <summary>
			/// Compares this object instance to the instance pointed to by the other parameter.
			/// </summary>
			public bool Equals(GetOnuArpReplicationDestinationResponse other)
			{
    			// Make sure you're not the same as null.
    			if (other == null)
    			{
        			return false;
    			}

                return base.Equals(other);
			}

			/// <summary>
			/// Method used by the pack operators to pack this object into a binary stream based on this class's definition.
			/// </summary>
			public override void Pack(BinaryWriter writer)
			{
				base.Pack(writer);
			}

			/// <summary>
			/// Method used by the unpack operators to unpack this object from a binary stream based on this class's definition.
			/// </summary>
			public override void Unpack(BinaryReader reader)
			{
				base.Unpack(reader);
			}

			/// <summary>
			/// Method used to determine the packed length of this class to support transmit buffer allocation.
			/// </summary>
			public override int GetByteLength()
			{
				int length = base.GetByteLength();

				return length;
			}

			/// <summary>
			/// Primary type safe cloner.
			/// </summary>
			public GetOnuArpReplicationDestinationResponse Clone()
			{
				GetOnuArpReplicationDestinationResponse result = new GetOnuArpReplicationDestinationResponse();
                // The port is cloned but DestBmp is a value type and is copied directly.
                result.OnuPort = this.OnuPort.Clone();
                result.DestBmp = this.DestBmp;
                return result;
			}

			/// <summary>
			/// Companion interface method pass through for the primary cloner for Collection assignment.
			/// </summary>
			object ICloneable.Clone()
			{
				return Clone();
			}

			/// <summary>
			/// Method used to generate the equivalent set request for this message, with initial values set to equivalent.
			/// </summary>
			public SetOnuArpReplicationDestinationRequest ToSetRequest()
			{
				SetOnuArpReplicationDestinationRequest request = new SetOnuArpReplicationDestinationRequest();
                // Builds a Set request that would write back the same port and bitmap that were
                // read.
                request.OnuPort = this.OnuPort.Clone();
                request.DestBmp = this.DestBmp;
                return request;
			}
	} // class GetOnuArpReplicationDestinationResponse
	
	
} // namespace
