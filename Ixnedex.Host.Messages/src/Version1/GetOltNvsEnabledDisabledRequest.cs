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

	// Message section.
	
	public class GetOltNvsEnabledDisabledRequest:SetOltNvsEnabledDisabledResponseBase, IMessageRequest, 	    	                   IMessagePart,
    	                   IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltNvsEnabledDisabledRequest>
	{
		                 
		 // This message's requested Message ID.
        ushort IMessagePart.MessageID
        {
        	// Request and response use this ID.
        	get { return 0x012D; }
        }
		/// <summary>
		/// Request class default constructor
		/// </summary>
        public GetOltNvsEnabledDisabledRequest()
        {
        }  
        
		/// <summary>
		/// Used for User Code Stack Invoke. Attempt to send the message and return a result instead of throwing exceptions.
		/// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // The typed response instance lets the framework unpack the reply as a Get response.
            return new SendResult(olt.Send(this, new GetOltNvsEnabledDisabledResponse()));        
        }

		/// <summary>
		/// Used for User Code Stack Invoke. Send the message or throw if a failure occurs.
		/// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Used for User Code Stack Invoke. Attempt to send the message with an override timeout value and return a result instead of throwing exceptions.
		/// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest) this, new GetOltNvsEnabledDisabledResponse(), timeout));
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
            return new SendResult(olt.Send((IMessageRequest) this, new GetOltNvsEnabledDisabledResponse(), timeoutMs));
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
			public bool Equals(GetOltNvsEnabledDisabledRequest other)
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
				// The length is entirely the base length; nothing extra is packed.
				int length = base.GetByteLength();

				return length;
			}
			
			/// <summary>
			/// Primary type safe cloner.
			/// </summary>
			public GetOltNvsEnabledDisabledRequest Clone()
			{
				// Nothing is copied, because this class adds no fields of its own.
				GetOltNvsEnabledDisabledRequest result = new GetOltNvsEnabledDisabledRequest();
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
			public SetOltNvsEnabledDisabledResponse ToSetResponse()
			{
				// Returns a default Set response; no values are transferred.
				SetOltNvsEnabledDisabledResponse response = new SetOltNvsEnabledDisabledResponse();
                return response;
			}
			

			/// <summary>
			/// Provides a send result mechanism to obtain the request, response, and error information.
			/// </summary>
			public class SendResult : SendMessageResponse
			{ 
		        /// <summary>
		        /// No ID fields, so there is no request and reply mismatch check here, unlike the
		        /// port-keyed messages.
		        /// </summary>
		        internal SendResult(SendMessageResponse result) : base(result)
		        {
		        }

				/// <summary>
				/// Gets the request object that prompted the response.
				/// </summary>
				public new GetOltNvsEnabledDisabledRequest Request
				{
					get { return (GetOltNvsEnabledDisabledRequest) base.Request; }
				}

				/// <summary>
				/// Gets the response object or null depending on the send success state.
				/// </summary>
				public new GetOltNvsEnabledDisabledResponse Response
				{
					// Null unless the send succeeded.
					get { return (GetOltNvsEnabledDisabledResponse) base.Response; }
				}
			}							
	} // class GetOltNvsEnabledDisabledRequest
	
	
} // namespace
