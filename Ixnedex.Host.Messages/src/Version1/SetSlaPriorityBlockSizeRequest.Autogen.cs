using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set SLA priority block size message request class.
    /// </summary>
    public class SetSlaPriorityBlockSizeRequest : GetSlaPriorityBlockSizeResponseBase, IMessageRequest, IEquatable<SetSlaPriorityBlockSizeRequest>
    {
        /// <summary>
        /// Constructs a SetSlaPriorityBlockSizeRequest.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest()
            : base()
        { }

        /// <summary>
        /// Constructs a SetSlaPriorityBlockSizeRequest with initialization parameters.
        /// </summary>
        /// <param name="numPriLinks">initial value of the NumPriLinks field. </param>
        /// <param name="numNonDbaLinks">initial value of the NumNonDbaLinks field. </param>
        public SetSlaPriorityBlockSizeRequest(IList<Byte> numPriLinks, Byte numNonDbaLinks)
            : this()
        {
            this.NumPriLinks.SetEntries(numPriLinks);
            this.NumNonDbaLinks = numNonDbaLinks;
        }

        /// <summary>
        /// Gets the Message ID from the corresponding message descriptor.
        ///  See: MessageDescriptor.MessageID
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Message ID 105 must match the descriptor and response for this message.
            get { return 105; }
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
            // A new empty response object is handed to Send to receive the reply.
            return new SendResult(olt.Send(this,new SetSlaPriorityBlockSizeResponse()));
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
            // This is the same as TrySend, but throws on error results.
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
            // This overload takes the timeout as a TimeSpan.
            return new SendResult(olt.Send(this,new SetSlaPriorityBlockSizeResponse(),timeout));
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
            // This overload takes the timeout in milliseconds.
            return new SendResult(olt.Send(this,new SetSlaPriorityBlockSizeResponse(),timeoutMs));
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
        /// Determines whether the specified SetSlaPriorityBlockSizeRequest is equal to the current SetSlaPriorityBlockSizeRequest.
        /// </summary>
        /// <param name="other">The other object to compare with</param>
        /// <returns></returns>
        public bool Equals(SetSlaPriorityBlockSizeRequest other)
        {
            if((object)other == null) { return false; }

            // The request adds no fields, so equality is that of the base.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the message into the specified binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The 9-byte body is packed by the base.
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
            // The length is the base's fixed 9 bytes.
            int length = base.GetByteLength();
            
            return length;
        }

        /// <summary>
        /// Copy fields from this instance to a new instance.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest Clone()
        {
            SetSlaPriorityBlockSizeRequest newPart = new SetSlaPriorityBlockSizeRequest();

            // The list is cloned, not shared; the clone keeps the 8 and 8 bounds, so the bounds
            // check in the setter passes.
            newPart.NumPriLinks = this.NumPriLinks.Clone();
            newPart.NumNonDbaLinks = this.NumNonDbaLinks;
            return newPart;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Converts this request to a GetSlaPriorityBlockSizeResponse
        /// </summary>
        /// <returns>Converted message part</returns>
        public GetSlaPriorityBlockSizeResponse ToGetResponse()
        {
            GetSlaPriorityBlockSizeResponse result = new GetSlaPriorityBlockSizeResponse();
            // The list is cloned so that the get response does not share entries with this
            // request.
            result.NumPriLinks = NumPriLinks.Clone();
            result.NumNonDbaLinks = NumNonDbaLinks;
            return result;
        }
        
        /// <summary>
        /// Result of attempting to send a SetSlaPriorityBlockSizeRequest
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
            public new SetSlaPriorityBlockSizeRequest Request
            {
                get
                {
                    // The cast is valid because only TrySend on this class builds a SendResult.
                    return (SetSlaPriorityBlockSizeRequest)base.Request;
                }
            }
            
            /// <summary>
            /// The response returned
            /// </summary>
            public new SetSlaPriorityBlockSizeResponse Response
            {
                get
                {
                    // The cast matches the SetSlaPriorityBlockSizeResponse passed to Send.
                    return (SetSlaPriorityBlockSizeResponse)base.Response;
                }
            }
        }
    }
}
