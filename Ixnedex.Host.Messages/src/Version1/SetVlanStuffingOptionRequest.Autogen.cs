using System;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set VLAN Stuffing option message request class.
    /// </summary>
    public class SetVlanStuffingOptionRequest : GetVlanStuffingOptionResponseBase, IMessageRequest, IEquatable<SetVlanStuffingOptionRequest>
    {
        /// <summary>
        /// Constructs a SetVlanStuffingOptionRequest.
        /// </summary>
        public SetVlanStuffingOptionRequest()
            : base()
        { }

        /// <summary>
        /// Constructs a SetVlanStuffingOptionRequest with initialization parameters.
        /// </summary>
        /// <param name="stuffTags">initial value of the StuffTags field. </param>
        /// <param name="reserved">initial value of the Reserved field. </param>
        public SetVlanStuffingOptionRequest(Boolean stuffTags, UInt16 reserved)
            : this()
        {
            this.StuffTags = stuffTags;
            this.Reserved = reserved;
        }

        /// <summary>
        /// Gets the Message ID from the corresponding message descriptor.
        ///  See: MessageDescriptor.MessageID
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Message ID 158 must match SetVlanStuffingOptionDescriptor and
            // SetVlanStuffingOptionResponse, or replies will not pair with requests.
            get { return 158; }
        }

        /// <summary>
        /// Attempt to send the request to the specified OLT,
        /// optionally waiting for a response with the specified
        /// timeout. Return a SendResult.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <returns>Result of the operation</returns>
        /// <performance>This operation has a synchronous return time</performance>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is handed to Send to receive the reply; the result wraps
            // whatever the call returns.
            return new SendResult(olt.Send(this,new SetVlanStuffingOptionResponse()));
        }

        /// <summary>
        /// Send the request to the specified OLT,
        /// optionally waiting for a response with the specified
        /// timeout. Throw an exception if the 
        /// response result is an error.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <exception cref="System.TimeoutException">The response timeout elapsed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnexpectedResponseException">An unexpected response was received</exception>
        /// <performance>This operation has a synchronous return time</performance>
        public SendResult Send(OltCommunication olt)
        {
            // This is the same as TrySend, except that error results become exceptions through
            // ThrowErrorExceptions.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempt to send the request to the specified OLT,
        /// optionally waiting for a response with the specified
        /// timeout. Return a SendResult.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeout">Timeout of response</param>
        /// <returns>Result of the operation</returns>
        /// <performance>This operation has a synchronous return time</performance>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // This overload takes the timeout as a TimeSpan; otherwise it behaves like the version
            // without a timeout.
            return new SendResult(olt.Send(this,new SetVlanStuffingOptionResponse(),timeout));
        }

        /// <summary>
        /// Send the request to the specified OLT,
        /// optionally waiting for a response with the specified
        /// timeout. Throw an exception if the 
        /// response result is an error.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeout">Timeout of response</param>
        /// <exception cref="System.TimeoutException">The response timeout elapsed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnexpectedResponseException">An unexpected response was received</exception>
        /// <performance>This operation has a synchronous return time</performance>
        public SendResult Send(OltCommunication olt,TimeSpan timeout)
        {
            // This is the throwing version of the TimeSpan overload.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempt to send the request to the specified OLT,
        /// optionally waiting for a response with the specified
        /// timeout. Return a SendResult.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeoutMs">Timeout of response in milliseconds. Int passed by value to reduce user error</param>
        /// <returns>Result of the operation</returns>
        /// <performance>This operation has a synchronous return time</performance>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // This overload takes the timeout as a whole number of milliseconds.
            return new SendResult(olt.Send(this,new SetVlanStuffingOptionResponse(),timeoutMs));
        }

        /// <summary>
        /// Send the request to the specified OLT,
        /// optionally waiting for a response with the specified
        /// timeout. Throw an exception if the 
        /// response result is an error.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeoutMs">Timeout of response in milliseconds. Int passed by value to reduce user error</param>
        /// <exception cref="System.TimeoutException">The response timeout elapsed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnexpectedResponseException">An unexpected response was received</exception>
        /// <performance>This operation has a synchronous return time</performance>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // This is the throwing version of the milliseconds overload.
            SendResult result = TrySend(olt,timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Determines whether the specified SetVlanStuffingOptionRequest is equal to the current SetVlanStuffingOptionRequest.
        /// </summary>
        /// <param name="other">The other object to compare with</param>
        /// <returns></returns>
        public bool Equals(SetVlanStuffingOptionRequest other)
        {
            if((object)other == null) { return false; }

            // The request adds no fields, so equality is entirely that of the base fields.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the message into the specified binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Set and get share the same 3-byte body, so packing is left to the base.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from the specified binary stream. This method overwrites all data in this message part with the data from the stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            // The request adds nothing beyond the base 3 bytes.
            int length = base.GetByteLength();
            
            return length;
        }

        /// <summary>
        /// Copy fields from this instance to a new instance.
        /// </summary>
        public SetVlanStuffingOptionRequest Clone()
        {
            // The copy is field by field; event subscribers are not carried over.
            SetVlanStuffingOptionRequest newPart = new SetVlanStuffingOptionRequest();

            newPart.StuffTags = this.StuffTags;
            newPart.Reserved = this.Reserved;
            return newPart;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Converts this request to a GetVlanStuffingOptionResponse
        /// </summary>
        /// <returns>Converted message part</returns>
        public GetVlanStuffingOptionResponse ToGetResponse()
        {
            // The request has the same fields as the get response, which lets a set be shown as
            // the state it would produce.
            GetVlanStuffingOptionResponse result = new GetVlanStuffingOptionResponse();
            result.StuffTags = StuffTags;
            result.Reserved = Reserved;
            return result;
        }
        
        /// <summary>
        /// Result of attempting to send a SetVlanStuffingOptionRequest
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Constructs a SendResult out of an OltCommunicationLib.SendMessageResponse
            /// </summary>
            /// <param name="result"></param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new SetVlanStuffingOptionRequest Request
            {
                get
                {
                    // The cast assumes the wrapped request is always this type, which holds
                    // because only TrySend on this class builds a SendResult.
                    return (SetVlanStuffingOptionRequest)base.Request;
                }
            }
            
            /// <summary>
            /// The response returned
            /// </summary>
            public new SetVlanStuffingOptionResponse Response
            {
                get
                {
                    // The cast matches the SetVlanStuffingOptionResponse passed to Send.
                    return (SetVlanStuffingOptionResponse)base.Response;
                }
            }
        }
    }
}
