using System;
using System.Collections.Generic;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Sets the frame enqueuing map of an ONU port
    /// </summary>
    public class SetOnuPortFrameEnqueuingMapRequest : GetOnuPortFrameEnqueuingMapResponseBase, MessageFramework.IMessageRequest, ICloneable, IEquatable<SetOnuPortFrameEnqueuingMapRequest>
    {
        #region constructors
        /// <summary>
        /// Create a new instance of SetOnuPortFrameEnqueuingMapRequest with default values for all fields
        /// </summary>
        public SetOnuPortFrameEnqueuingMapRequest()
            : base()
        {
        }

        /// <summary>
        /// Create a new instance of SetOnuPortFrameEnqueuingMapRequest from a known set of values
        /// </summary>
        public SetOnuPortFrameEnqueuingMapRequest(Structures.PortLabel onuPort, byte defaultPri, byte reserved, IEnumerable<Structures.OnuPortPriMapping> tables)
            : this()
        {
            // The properties are set in order, and Tables entries are appended to the list made by
            // this().
            OnuPort = onuPort;
            DefaultPri = defaultPri;
            Reserved = reserved;
            // AddRange appends to the existing Tables list, so any entries set by the base
            // constructor stay in front.
            Tables.AddRange(tables);
        }

        /// <summary>
        /// Create a new instance of SetOnuPortFrameEnqueuingMapRequest from a known set of values
        /// </summary>
        public SetOnuPortFrameEnqueuingMapRequest(Structures.PortLabel onuPort, byte defaultPri, byte reserved, params Structures.OnuPortPriMapping[] tables)
            : this()
        {
            OnuPort = onuPort;
            DefaultPri = defaultPri;
            Reserved = reserved;
            // The params overload lets callers pass mappings inline; it behaves the same as the
            // IEnumerable overload.
            Tables.AddRange(tables);
        }
        #endregion constructors

        #region MessagePart Members

        ushort MessageFramework.IMessagePart.MessageID
        {
            // The request and the response share ID 198, which matches the descriptor.
            get { return 198; }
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
                // OnuPort is compared with its own Equals, not object.Equals, so a null
                // Request.OnuPort would throw here.
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                {
                    // Only the port is checked, because the response carries no map fields to
                    // compare.
                    throw new MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort)); 
                }
            }

            /// <summary>
            /// Return the request that was sent
            /// </summary>
            public new SetOnuPortFrameEnqueuingMapRequest Request 
            { get { return (SetOnuPortFrameEnqueuingMapRequest)base.Request; } }

            /// <summary>
            /// Return the response that was received
            /// </summary>
            public new SetOnuPortFrameEnqueuingMapResponse Response
            { get { return (SetOnuPortFrameEnqueuingMapResponse)base.Response; } }
        }

        /// <summary>
        /// Send the message to an ONU, report send errors in the returned result
        /// </summary>
        /// <param name="olt">The OLT the ONU is connected to</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            // The framework fills the supplied empty response with the reply.
            return new SendResult(olt.Send(this, new SetOnuPortFrameEnqueuingMapResponse()));
        }

        /// <summary>
        /// Send the message to an ONU, throw exceptions for any errors
        /// </summary>
        /// <param name="olt">The OLT the ONU is connected to</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt) 
        {
            SendResult returnValue = TrySend(olt);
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
            return new SendResult(olt.Send(this, new SetOnuPortFrameEnqueuingMapResponse(), timeout));
        }

        /// <summary>
        /// Send the message to an ONU, throw exceptions for any errors
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeout">Override the default communications timeout for this operation</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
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
            return new SendResult(olt.Send(this, new SetOnuPortFrameEnqueuingMapResponse(), timeoutMs));
        }

        /// <summary>
        /// Send the message to an ONU, throw exceptions for any errors
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeoutMs">Override the default communications timeout for this operation (expressed in milliseconds)</param>
        /// <returns>A SendResult object that describes what exactly happened</returns>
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
        public bool Equals(SetOnuPortFrameEnqueuingMapRequest other)
        {
            if (other == null)
                return false;

            // The base comparison covers the port, the default priority, the reserved byte and the
            // tables.
            return base.Equals(other);
        }

        #endregion equality testing

        #region packing and unpacking
        /// <summary>
        /// A Message Framework helper function to convert message fields to wire format
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// A Message Framework helper function to convert message fields from wire format to a message
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Return the number of bytes used when this message is packed
        /// </summary>
        /// <returns>The number of bytes that the message is when packed for transmission</returns>
        public override int GetByteLength() 
        {
            // The length comes entirely from the base layout, which includes the table count and
            // entries.
            int retVal = base.GetByteLength();

            return retVal;
        }
        #endregion packing and unpacking

        #region cloning
        /// <summary>
        /// Create a clone of the current SetOnuPortFrameEnqueuingMapRequest object
        /// </summary>
        /// <returns>A new instance of the SetOnuPortFrameEnqueuingMapRequest object set to all of the current object's values</returns>
        public SetOnuPortFrameEnqueuingMapRequest Clone() {
            SetOnuPortFrameEnqueuingMapRequest retVal = new SetOnuPortFrameEnqueuingMapRequest();
            // The port label is cloned so that the copy and the original do not share a mutable
            // structure.
            retVal.OnuPort = this.OnuPort.Clone();
            retVal.DefaultPri = this.DefaultPri;
            retVal.Reserved = this.Reserved;
            // Tables is cloned as a whole list so that entries are not shared with the original.
            retVal.Tables = this.Tables.Clone();
            return retVal;
        }

        /// <summary>
        /// Create a clone of the current SetOnuPortFrameEnqueuingMapRequest object
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion cloning

        #region get/set conversions
        /// <summary>
        /// Create a new message structure for the Get response that goes with this very SetOnuPortFrameEnqueuingMapRequest
        /// </summary>
        /// <returns>A new message of the type GetOnuPortFrameEnqueuingMapResponse, with all the fields copied from the current message</returns>
        public GetOnuPortFrameEnqueuingMapResponse ToGetResponse()
        {
            GetOnuPortFrameEnqueuingMapResponse retVal = new GetOnuPortFrameEnqueuingMapResponse();
            // This deep-copies every field, the same way Clone does, for the matching Get
            // response.
            retVal.OnuPort = this.OnuPort.Clone();
            retVal.DefaultPri = this.DefaultPri;
            retVal.Reserved = this.Reserved;
            retVal.Tables = this.Tables.Clone();
            return retVal;
        }
        #endregion get/set conversions
    }
}
