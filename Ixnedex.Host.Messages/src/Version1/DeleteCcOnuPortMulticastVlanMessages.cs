namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;

    /// <summary>
    /// Its base is the get-response base, so the request carries a target port plus a VLAN tag
    /// list, the same shape as a get reply. That lets it convert directly to the get response and
    /// to the add request.
    /// </summary>
    public class DeleteCcOnuPortMulticastVlanRequest : GetCcOnuPortMulticastVlanResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteCcOnuPortMulticastVlanRequest>
    {
        /// <summary>
        /// Constructor that initializes all the properties of this message part that have a default value.
        /// </summary>
        public DeleteCcOnuPortMulticastVlanRequest()
            : base()
        {
        }
        
        /// <summary>
        /// Constructor that also sets all the required (non-collection) fields (ones that do not have a
        /// default value).
        /// </summary>
        public DeleteCcOnuPortMulticastVlanRequest(TelbezoOnuPortLabel targetPort, IEnumerable<VlanTag> vlanTags)
            : this()
        {
            // The setter presumably rejects a null port, as the link setters above do. The tags
            // are appended to whatever list the base constructor created, not used to replace it.
            this.TargetPort = targetPort;
            // A null sequence is passed straight to AddRange without being checked here. An empty
            // sequence leaves the list empty and the request still packs.
            this.VlanTags.AddRange(vlanTags);
        }
        
        /// <summary>
        /// Constructor that also sets all the required (non-collection) fields (ones that do not have a
        /// default value).
        /// </summary>
        public DeleteCcOnuPortMulticastVlanRequest(TelbezoOnuPortLabel targetPort, params VlanTag[] vlanTags)
            : this()
        {
            this.TargetPort = targetPort;
            // With params and no tags given, the array is empty, not null, so no tags are added.
            this.VlanTags.AddRange(vlanTags);
        }
        
        ushort IMessagePart.MessageID
        {
            get
            {
                // Sits between the get (0x114) and add (0x115) IDs that the descriptor's
                // converters point to.
                return 0x116;
            }
        }
        
        /// <summary>
        /// Sends the request, attempting to obtain the default timeout for that request, and returns the request and
        /// response content. This method does not throw an exception if the send failed. Further, this method will
        /// not throw an exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful.</returns>
        public DeleteCcOnuPortMulticastVlanRequest.SendResult TrySend(OltCommunication olt)
        {
            // A target port mismatch in the reply throws from SendResult even on this Try path.
            return new SendResult(olt.Send(this, new DeleteCcOnuPortMulticastVlanResponse()));
        }
        
        /// <summary>
        /// Sends the request, attempting to obtain the default timeout for that request, and returns the request and
        /// response content. This method throws an exception if the send failed. Further, this method will throw an
        /// exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful. Throws
        /// exceptions if the send failed.</returns>
        public DeleteCcOnuPortMulticastVlanRequest.SendResult Send(OltCommunication olt)
        {
            DeleteCcOnuPortMulticastVlanRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends the request, using the specified timeout, and returns the request and response content. This method
        /// does not throw an exception if the send failed. Further, this method will not throw an exception if the
        /// response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeout">The timeout for the send.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful.</returns>
        public DeleteCcOnuPortMulticastVlanRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteCcOnuPortMulticastVlanResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the request, using the specified timeout, and returns the request and response content. This method
        /// throws an exception if the send failed. Further, this method will throw an exception if the response is
        /// not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeout">The timeout for the send.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful. Throws
        /// exceptions if the send failed.</returns>
        public DeleteCcOnuPortMulticastVlanRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            DeleteCcOnuPortMulticastVlanRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends the request with a specified timeout (in milliseconds), and returns the request and response content.
        /// This method does not throw an exception if the send failed. Further, this method will not throw an
        /// exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeoutMs">The timeout for the send, in milliseconds.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful.</returns>
        public DeleteCcOnuPortMulticastVlanRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteCcOnuPortMulticastVlanResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends the request with a specified timeout (in milliseconds), and returns the request and response
        /// content. This method will throw an exception if the send failed. Further, this method will throw an
        /// exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeoutMs">The timeout for the send, in milliseconds.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful. Throws
        /// exceptions if the send failed.</returns>
        public DeleteCcOnuPortMulticastVlanRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            DeleteCcOnuPortMulticastVlanRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public bool Equals(DeleteCcOnuPortMulticastVlanRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Comparison is left entirely to the base, which holds both the port and the tags;
            // this class adds no fields of its own.
            return base.Equals(other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        public override int GetByteLength()
        {
            // The length comes wholly from the base and grows with the number of VLAN tags, unlike
            // the fixed-size link messages.
            int length = base.GetByteLength();
            return length;
        }
        
        public DeleteCcOnuPortMulticastVlanRequest Clone()
        {
            DeleteCcOnuPortMulticastVlanRequest copy = new DeleteCcOnuPortMulticastVlanRequest();
            copy.TargetPort = this.TargetPort.Clone();
            // The tag list is cloned as well, so the copy and the original do not share one list.
            copy.VlanTags = this.VlanTags.Clone();
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts this request into the matching get response.
        /// </summary>
        public GetCcOnuPortMulticastVlanResponse ToGetResponse()
        {
            GetCcOnuPortMulticastVlanResponse converted = new GetCcOnuPortMulticastVlanResponse();
            converted.TargetPort = this.TargetPort.Clone();
            // The same port and tags carry over unchanged, since the shapes match. The clones keep
            // the converted message independent of this request.
            converted.VlanTags = this.VlanTags.Clone();
            return converted;
        }
        
        /// <summary>
        /// Converts this request into the matching add request.
        /// </summary>
        public AddCcOnuPortMulticastVlanRequest ToAddRequest()
        {
            AddCcOnuPortMulticastVlanRequest converted = new AddCcOnuPortMulticastVlanRequest();
            converted.TargetPort = this.TargetPort.Clone();
            converted.VlanTags = this.VlanTags.Clone();
            return converted;
        }
        
        /// <summary>
        /// Provides a send result object containing the specific send result for the
        /// DeleteCcOnuPortMulticastVlanRequest request, with convenience properties.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Convenience constructor for building the send result object.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only the target port is checked. The tags are not echoed back, because the
                // response's base is the get-request shape, which holds just the port.
                if(this.IsSuccess
                    && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }
            }
            
            /// <summary>
            /// Provides the request that was sent.
            /// </summary>
            public DeleteCcOnuPortMulticastVlanRequest Request
            {
                get
                {
                    return (DeleteCcOnuPortMulticastVlanRequest)base.Request;
                }
            }
            
            /// <summary>
            /// Provides the response that was received.
            /// </summary>
            public DeleteCcOnuPortMulticastVlanResponse Response
            {
                get
                {
                    return (DeleteCcOnuPortMulticastVlanResponse)base.Response;
                }
            }
        }
    }

    /// <summary>
    /// Its base is the get-request base, so the reply carries only the target port. That is why
    /// Clone and the converters copy nothing else.
    /// </summary>
    public class DeleteCcOnuPortMulticastVlanResponse : GetCcOnuPortMulticastVlanRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteCcOnuPortMulticastVlanResponse>
    {
        /// <summary>
        /// Constructor that initializes all the properties of this message part that have a default value.
        /// </summary>
        public DeleteCcOnuPortMulticastVlanResponse()
            : base()
        {
        }
        
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x116;
            }
        }
        
        public bool Equals(DeleteCcOnuPortMulticastVlanResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        
        public DeleteCcOnuPortMulticastVlanResponse Clone()
        {
            DeleteCcOnuPortMulticastVlanResponse copy = new DeleteCcOnuPortMulticastVlanResponse();
            copy.TargetPort = this.TargetPort.Clone();
            // Only the port is copied, because this type has no tag list.
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts this response into the matching get request.
        /// </summary>
        public GetCcOnuPortMulticastVlanRequest ToGetRequest()
        {
            GetCcOnuPortMulticastVlanRequest converted = new GetCcOnuPortMulticastVlanRequest();
            converted.TargetPort = this.TargetPort.Clone();
            return converted;
        }
        
        /// <summary>
        /// Converts this response into the matching add response.
        /// </summary>
        public AddCcOnuPortMulticastVlanResponse ToAddResponse()
        {
            AddCcOnuPortMulticastVlanResponse converted = new AddCcOnuPortMulticastVlanResponse();
            converted.TargetPort = this.TargetPort.Clone();
            return converted;
        }
    }
    
    /// <summary>
    /// A Del Cc ONU Port Multicast Vlan
    /// </summary>
    internal class DeleteCcOnuPortMulticastVlanDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor for the message descriptor.
        /// </summary>
        public DeleteCcOnuPortMulticastVlanDescriptor()
            : base(typeof(DeleteCcOnuPortMulticastVlanRequest), // Request type
                   typeof(DeleteCcOnuPortMulticastVlanResponse), // Response type
                   0x116, // ID for this message
                   "DeleteCcOnuPortMulticastVlan", // Code name
                   "Delete Cc ONU Port Multicast Vlan", // Friendly name
                   "Manage multicast VLANs on an ONU port", // Description
                   Categories.Telbezo)
        {
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter declares the target message ID: 0x114 is the get message and
                // 0x115 the add message, which lets tools turn a delete into a re-add or a
                // matching get.
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteCcOnuPortMulticastVlanRequest, GetCcOnuPortMulticastVlanResponse>(
                        "Get Cc ONU Port Multicast Vlan Response",
                        0x114,
                        new MessagePartConverter<DeleteCcOnuPortMulticastVlanRequest, GetCcOnuPortMulticastVlanResponse>(ToGetResponse)),
                    
                    new MessageConverter<DeleteCcOnuPortMulticastVlanRequest, AddCcOnuPortMulticastVlanRequest>(
                        "Add Cc ONU Port Multicast Vlan Request",
                        0x115,
                        new MessagePartConverter<DeleteCcOnuPortMulticastVlanRequest, AddCcOnuPortMulticastVlanRequest>(ToAddRequest))
                };
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteCcOnuPortMulticastVlanResponse, GetCcOnuPortMulticastVlanRequest>(
                        "Get Cc ONU Port Multicast Vlan Request",
                        0x114,
                        new MessagePartConverter<DeleteCcOnuPortMulticastVlanResponse, GetCcOnuPortMulticastVlanRequest>(ToGetRequest)),
                    
                    new MessageConverter<DeleteCcOnuPortMulticastVlanResponse, AddCcOnuPortMulticastVlanResponse>(
                        "Add Cc ONU Port Multicast Vlan Response",
                        0x115,
                        new MessagePartConverter<DeleteCcOnuPortMulticastVlanResponse, AddCcOnuPortMulticastVlanResponse>(ToAddResponse))
                };
            }
        }
        
        /// <summary>
        /// Static adapters so the converters can take method groups; each one forwards to the
        /// instance conversion.
        /// </summary>
        private static GetCcOnuPortMulticastVlanResponse ToGetResponse(DeleteCcOnuPortMulticastVlanRequest source)
        {
            return source.ToGetResponse();
        }
        
        private static AddCcOnuPortMulticastVlanRequest ToAddRequest(DeleteCcOnuPortMulticastVlanRequest source)
        {
            return source.ToAddRequest();
        }
        
        private static GetCcOnuPortMulticastVlanRequest ToGetRequest(DeleteCcOnuPortMulticastVlanResponse source)
        {
            return source.ToGetRequest();
        }
        
        private static AddCcOnuPortMulticastVlanResponse ToAddResponse(DeleteCcOnuPortMulticastVlanResponse source)
        {
            return source.ToAddResponse();
        }
        
        /// <summary>
        /// The tag descriptor is listed with the request fields but not with the response fields,
        /// matching the response type, which has no tags.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor(),
                new GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor(),
                new GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor()
            };
        }
        
        /// <summary>
        /// Only the port is listed, since that is everything the reply carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor()
            };
        }
    }
}
