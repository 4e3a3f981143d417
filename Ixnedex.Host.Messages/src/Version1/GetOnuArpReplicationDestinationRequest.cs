namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Collections.ObjectModel;
	using System.Collections;

	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using IPackableStructure = Ixnedex.Host.MessageFramework.IPackableStructure;
	using IMessagePart = Ixnedex.Host.MessageFramework.IMessagePart;
	using IMessage = Ixnedex.Host.MessageFramework.IMessage;
	using IMessageResponse = Ixnedex.Host.MessageFramework.IMessageResponse;
	using IMessageRequest = Ixnedex.Host.MessageFramework.IMessageRequest;
	using IBytePackable = Ixnedex.Host.MessageFramework.IBytePackable;
	using MessageDescriptor = Ixnedex.Host.MessageFramework.MessageDescriptor;
	using IMessageDescriptor = Ixnedex.Host.MessageFramework.IMessageDescriptor;
	using IListFieldInfo = Ixnedex.Host.MessageFramework.IListFieldInfo;
	using PackableBase = Ixnedex.Host.MessageFramework.PackableBase;
	using IFieldDescriptor = Ixnedex.Host.MessageFramework.IFieldDescriptor;
	using IMessageConverter = Ixnedex.Host.MessageFramework.IMessageConverter;
	using Categories = Ixnedex.Host.MessageFramework.Categories;

	using MessageEventArgs = Ixnedex.Host.MessageFramework.MessageEventArgs;
	using MessageEventArgsGeneric = Ixnedex.Host.MessageFramework.MessageEventArgs;
	
	using IPackable = Utilities.IPackable;
	using IHasByteLength = Utilities.IHasByteLength;

	using unsigned = System.UInt32;
	using unsignedlong = System.UInt64;
	using signed = System.Int32;
	using signedlong = System.Int64;
	using int8 = System.SByte;
	using uint8 = System.Byte;
	
	using uint16 = System.UInt16;
	using uint32 = System.UInt32;
	using uint64 = System.UInt64;

	using int16 = System.Int16;
	using int32 = System.Int32;
	using int64 = System.Int64;
	
	
	using Utilities;

	// Auto Included by message OnuPortFieldDescriptor
	using Ixnedex.Host.Messages.Version1.Structures;

	// Message section.
	
	public class GetOnuArpReplicationDestinationRequest:GetOnuArpReplicationDestinationRequestBase, IMessageRequest, 	    	                   IMessagePart,
    	                   IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuArpReplicationDestinationRequest>
	{
		                 
		 // This message's requested Message ID.
        ushort IMessagePart.MessageID
        {
        	// Request and response share this ID; the Set messages in this family use 0xEF.
        	get { return 0xEE; }
        }
		/// <summary>
		/// Request class default constructor
		/// </summary>
        public GetOnuArpReplicationDestinationRequest()
        {
        }  
        
		/// <summary>
		/// Request Class constructor that takes a value for OnuPort and initializes all relevant fields.
		/// </summary>
        public GetOnuArpReplicationDestinationRequest(PortLabel onuPort) : this()
        {
            this.OnuPort = onuPort;
        }
		/// <summary>
		/// Used for User Code Stack Invoke. Attempt to send the message and return a result instead of throwing exceptions.
		/// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // The response instance is created here so the framework can unpack into the right
            // type.
            return new SendResult(olt.Send(this, new GetOnuArpReplicationDestinationResponse()));        
        }

		/// <summary>
		/// Used for User Code Stack Invoke. Send the message or throw if a failure occurs.
		/// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            // Throws on failure, but the result is still built first, so an ID mismatch is raised
            // by the SendResult constructor before this point.
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Used for User Code Stack Invoke. Attempt to send the message with an override timeout value and return a result instead of throwing exceptions.
		/// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest) this, new GetOnuArpReplicationDestinationResponse(), timeout));
        }

		/// <summary>
		/// Used for User Code Stack Invoke. Send the message or throw if a failure occurs with an an override timeout value and return a result.
		/// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Used for User Code Stack Invoke. Attempt to send the message with an override timeout value and return a result instead of throwing exceptions.
		/// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send((IMessageRequest) this, new GetOnuArpReplicationDestinationResponse(), timeoutMs));
        }

		/// <summary>
		/// Used for User Code Stack Invoke. Send the message or throw if a failure occurs with an an override timeout value and return a result.
		/// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

			/// <summary>
			/// Compares this object instance to the instance pointed to by the other parameter.
			/// </summary>
			public bool Equals(GetOnuArpReplicationDestinationRequest other)
			{
    			// Make sure you're not the same as null.
    			if (other == null)
    			{
        			return false;
    			}

				// Base class seems to have some value for this instance.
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
				// No fields of its own, so the length is exactly the base length.
				int length = base.GetByteLength();

				return length;
			}
			
			/// <summary>
			/// Primary type safe cloner.
			/// </summary>
			public GetOnuArpReplicationDestinationRequest Clone()
			{
				GetOnuArpReplicationDestinationRequest result = new GetOnuArpReplicationDestinationRequest();
                // OnuPort is cloned so the copy does not share the port object with this request.
                result.OnuPort = this.OnuPort.Clone();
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
			/// Method used to generate the equivalent response for this message, if available, with initial values set to equivalent.
			/// </summary>
			public SetOnuArpReplicationDestinationResponse ToSetResponse()
			{
				SetOnuArpReplicationDestinationResponse response = new SetOnuArpReplicationDestinationResponse();
                // Only OnuPort carries over; DestBmp in the Set response keeps its default.
                response.OnuPort = this.OnuPort.Clone();
                return response;
			}
			

			/// <summary>
			/// Provides a send result mechanism to obtain the request, response, and error information.
			/// </summary>
			public class SendResult : SendMessageResponse
			{ 
		        internal SendResult(SendMessageResponse result) : base(result)
		        {
    		        // A successful reply for a different port than the one asked for throws
    		        // instead of returning mismatched data.
    		        if (this.IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
    		        {
        		        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
    		        }

		        }

				/// <summary>
				/// Gets the request object that prompted the response.
				/// </summary>
				public new GetOnuArpReplicationDestinationRequest Request
				{
					// Casts the framework's request back to this type; it holds because TrySend
					// always passes this object.
					get { return (GetOnuArpReplicationDestinationRequest) base.Request; }
				}

				/// <summary>
				/// Gets the response object or null depending on the send success state.
				/// </summary>
				public new GetOnuArpReplicationDestinationResponse Response
				{
					// Null when the send did not succeed, so check IsSuccess before reading it.
					get { return (GetOnuArpReplicationDestinationResponse) base.Response; }
				}
			}							
	} // class GetOnuArpReplicationDestinationRequest
	
	
} // namespace
