using System;
using System.Collections.Generic;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Sets the shaper weights for the specified direction
    /// </summary>
    public class SetShaperDropDownWeightsRequest : GetShaperDropDownWeightsResponseBase, MessageFramework.IMessageRequest, ICloneable, IEquatable<SetShaperDropDownWeightsRequest>
    {
        #region constructors
        /// <summary>
        /// Create a new instance of SetShaperDropDownWeightsRequest with default values for all fields
        /// </summary>
        public SetShaperDropDownWeightsRequest()
            : base()
        {
        }

        /// <summary>
        /// Create a new instance of SetShaperDropDownWeightsRequest from a known set of values
        /// </summary>
        public SetShaperDropDownWeightsRequest(Structures.Direction dir, IList<ushort> weights)
            : this()
        {
            Dir = dir;
            Weights.SetEntries(weights);
        }
        #endregion constructors

        #region MessagePart Members

        ushort MessageFramework.IMessagePart.MessageID
        {
            // The request and the response share ID 110; the descriptor uses the same number.
            get { return 110; }
        }

        #endregion
        #region sending
        /// <summary>
        /// Object that describes the results of sending a request, including 
        /// the request sent, the response received, plus information about
        /// send success or failure and retries
        /// </summary>
        /// <remarks>
        /// <para>
        /// When a send succeeds but the response data does not match the 
        /// request data for the ID fields, an IDFieldMismatchException is thrown.
        /// </para>
        /// </remarks>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Create a new instance
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Only the Dir ID field is compared; the response carries no weights, so there is
                // nothing else to check.
                if (IsSuccess && !object.Equals(Request.Dir, Response.Dir))
                {
                    // The constructor throws, so TrySend can throw on a mismatch even though it
                    // reports other failures in the result.
                    throw new MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir)); 
                }
            }

            /// <summary>
            /// Return the request that was sent
            /// </summary>
            public new SetShaperDropDownWeightsRequest Request 
            { get { return (SetShaperDropDownWeightsRequest)base.Request; } }

            /// <summary>
            /// Return the response that was received
            /// </summary>
            public new SetShaperDropDownWeightsResponse Response
            { get { return (SetShaperDropDownWeightsResponse)base.Response; } }
        }

        /// <summary>
        /// Send the message to an ONU, report send errors in the returned result
        /// </summary>
        /// <param name="olt">The OLT the ONU is connected to</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            // A new empty response is passed for the framework to fill in from the received reply.
            return new SendResult(olt.Send(this, new SetShaperDropDownWeightsResponse()));
        }

        /// <summary>
        /// Send the message to an ONU, throw exceptions for any errors
        /// </summary>
        /// <param name="olt">The OLT the ONU is connected to</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        /// <exception cref="CommunicationLib.OperationTimeoutException">Thrown when the 
        /// operation times out</exception>
        /// <exception cref="Ixnedex.Host.DevicesLib.MessageSendFailedException">Thrown when the 
        /// send fails for reasons other than timeout</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt) 
        {
            SendResult returnValue = TrySend(olt);
            // Send is TrySend followed by turning any recorded failure into an exception.
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        /// <summary>
        /// Send the message to an ONU, report send errors in the returned result
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeout">Override the default communications timeout for this operation</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetShaperDropDownWeightsResponse(), timeout));
        }

        /// <summary>
        /// Send the message to an ONU, throw exceptions for any errors
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeout">Override the default communications timeout for this operation</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        /// <exception cref="CommunicationLib.OperationTimeoutException">Thrown when the 
        /// operation times out</exception>
        /// <exception cref="Ixnedex.Host.DevicesLib.MessageSendFailedException">Thrown when the 
        /// send fails for reasons other than timeout</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult returnValue = TrySend(olt, timeout);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        /// <summary>
        /// Send the message to an ONU, report send errors in the returned result
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeoutMs">Override the default communications timeout for this operation (expressed in milliseconds)</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetShaperDropDownWeightsResponse(), timeoutMs));
        }

        /// <summary>
        /// Send the message to an ONU, throw exceptions for any errors
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeoutMs">Override the default communications timeout for this operation (expressed in milliseconds)</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        /// <exception cref="CommunicationLib.OperationTimeoutException">Thrown when the 
        /// operation times out</exception>
        /// <exception cref="Ixnedex.Host.DevicesLib.MessageSendFailedException">Thrown when the 
        /// send fails for reasons other than timeout</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult returnValue = TrySend(olt, timeoutMs);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }
        #endregion sending



        #region equality testing


        /// <summary>
        /// Determines if this object equals another object.  The test returns false if other is null
        /// Otherwise tests all fields except constants.
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if other has the same field values</returns>
        public bool Equals(SetShaperDropDownWeightsRequest other)
        {
            if (other == null)
                return false;

            // The base comparison checks Dir and the weight entries; this subclass adds no fields
            // of its own.
            return base.Equals(other);
        }

        #endregion equality testing

        #region packing and unpacking
        /// <summary>
        /// A Message Framework helper function to convert message fields to wire format
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function is created by the Message Framework.  It is called by the MessageFramework in order to produce
        /// a binary version of this field, or message, that can be used to communicate with the ONU.
        /// </para>
        /// </remarks>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// A Message Framework helper function to convert message fields from wire format to a message
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function is created by the Message Framework.  It is called by the MessageFramework in order to produce
        /// a binary version of this field, or message, that can be used to communicate with the ONU.
        /// </para>
        /// </remarks>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Return the number of bytes used when this message is packed
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method returns the length that the message is when packed for transmission.
        /// This length doesn't include any of the overhead necessary for transmission
        /// </para>
        /// </remarks>
        /// <returns>The number of bytes that the message is when packed for transmission</returns>
        public override int GetByteLength() 
        {
            // The request adds nothing to the base layout, so this is the same 15 bytes.
            int retVal = base.GetByteLength();

            return retVal;
        }
        #endregion packing and unpacking

        #region cloning
        /// <summary>
        /// Create a clone of the current SetShaperDropDownWeightsRequest object
        /// </summary>
        /// <returns>A new instance of the SetShaperDropDownWeightsRequest object set to all of the current object's values</returns>
        public SetShaperDropDownWeightsRequest Clone() {
            SetShaperDropDownWeightsRequest retVal = new SetShaperDropDownWeightsRequest();
            retVal.Dir = this.Dir;
            // The list is cloned so the copy does not share weight storage with the original. It
            // keeps the seven-entry bounds that the setter requires.
            retVal.Weights = this.Weights.Clone();
            return retVal;
        }

        /// <summary>
        /// Create a clone of the current SetShaperDropDownWeightsRequest object
        /// </summary>
        /// <returns>A new instance of the SetShaperDropDownWeightsRequest object set to all of the current object's values</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion cloning

        #region get/set conversions
        /// <summary>
        /// Create a new message structure for the Get response that goes with this very SetShaperDropDownWeightsRequest
        /// </summary>
        /// <returns>A new message of the type GetShaperDropDownWeightsResponse, with all the fields copied from the current message</returns>
        public GetShaperDropDownWeightsResponse ToGetResponse()
        {
            GetShaperDropDownWeightsResponse retVal = new GetShaperDropDownWeightsResponse();
            retVal.Dir = this.Dir;
            // The weights are cloned for the same reason, so editing the Get response leaves this
            // request unchanged.
            retVal.Weights = this.Weights.Clone();
            return retVal;
        }
        #endregion get/set conversions
    }
}
