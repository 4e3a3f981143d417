using System;
using System.IO;
using System.Linq;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that adds multicast groups to one subscriber-unit port. The port is its ID field,
    /// and it can be turned into a delete request with the same contents.
    /// </summary>
    public sealed class AddTelbezoMulticastGroupsRequest
        : PackableBase, IMessageRequest, IEquatable<AddTelbezoMulticastGroupsRequest>
    {
        #region Members

        private TelbezoOnuPortLabel targetPort;
        /// <summary>
        /// The declared type is the list base type; the actual subtype is chosen when a request is
        /// unpacked.
        /// </summary>
        private TelbezoMulticastGroupListBase groups;

        #endregion // Members
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// - Initializes TargetPort to a default value
        /// - Initializes Groups to a default value
        /// </remarks>
        public AddTelbezoMulticastGroupsRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
            // The default list is TelbezoMulticastGroupListUnknown until a caller or Unpack replaces
            // it.
            groups = new TelbezoMulticastGroupListUnknown();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// - Calls parameter-less constructor to assign default values
        /// - Uses properties to assign parameters without validation
        /// </remarks>
        public AddTelbezoMulticastGroupsRequest(
            TelbezoOnuPortLabel targetPort,
            TelbezoMulticastGroupListBase groups)
            : this()
        {
            this.TargetPort = targetPort;
            // A null groups argument throws ArgumentNullException through the property.
            this.Groups = groups;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {

                return targetPort;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
            }
        }

        public TelbezoMulticastGroupListBase Groups
        {
            get
            {

                return groups;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                groups = value;
            }
        }

        #endregion Properties
        #region IMessagePart Implementation

        /// <summary>
        /// Get the Message ID for this message part
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)TipMessageType.AddTelbezoMulticastGroupsRequest;
            }
        }

        #endregion

        #region SendResult

        /// <summary>
        /// Result of an attempt to send a message
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            #region Constructors

            /// <summary>
            /// Constructor
            /// </summary>
            /// <remarks>
            /// This internal constructor initializes result to all failures.
            /// </remarks>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply must echo the requested port, or a mismatch exception is
                // thrown. Failed sends are returned without this check.
                if (this.IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            #endregion // Constructors

            #region Properties

            /// <summary>
            /// The request sent to the OLT
            /// </summary>
            public new AddTelbezoMulticastGroupsRequest Request
            {
                get
                {
                    return (AddTelbezoMulticastGroupsRequest)base.Request;
                }
            }

            /// <summary>
            /// The reponse received from the OLT
            /// </summary>
            public new AddTelbezoMulticastGroupsResponse Response
            {
                get
                {
                    return (AddTelbezoMulticastGroupsResponse)base.Response;
                }
            }

            #endregion // Properties
        }

        #endregion SendResult
        #region Send Methods

        /// <summary>
        /// Send message to OLT and wait for response
        /// </summary>
        /// <param name="olt">Connection on which to send message</param>
        /// <returns>SendResult structure with values initialized to errors</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsResponse()));
        }

        /// <summary>
        /// Send message to OLT and wait for response
        /// </summary>
        /// <param name="olt">Connection on which to send message</param>
        /// <param name="timeout">timeout for response</param>
        /// <returns>SendResult structure with values initialized to errors</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsResponse(), timeout));
        }

        /// <summary>
        /// Send message to OLT and wait for response
        /// </summary>
        /// <param name="olt">Connection on which to send message</param>
        /// <param name="timeoutMs">timeout for response specified in milliseconds</param>
        /// <returns>SendResult structure with values initialized to errors</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsResponse(), timeoutMs));
        }

        #endregion Send Methods
        #region IEquatable Implementation

        /// <summary>Test for equality with another instance</summary>
        /// <param name="other">Instance to test for equality with this instance</param>
        /// <returns>True if all parameters are the same</returns>
        public bool Equals(AddTelbezoMulticastGroupsRequest other)
        {
            if (other == null)
                return false;

            // The groups are compared with the list's own Equals, not entry by entry as in the
            // query response.
            return
                this.TargetPort.Equals(other.TargetPort) &&
                this.Groups.Equals(other.Groups);
        }

        #endregion IEquatable Implementation
        #region Pack/Unpack Methods

        /// <summary>
        /// Serialize the contents of this message part using a binary writer
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize data</param>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            // Unlike the query response, the group list packs itself, so its own encoding decides
            // where it ends.
            this.Groups.Pack(writer);
        }

        /// <summary>
        /// Unpack the contents of this message part using a binary reader
        /// </summary>
        /// <param name="reader">BinaryReader to supply serialized data</param>
        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
            // The list is replaced, not filled in place, because StaticUnpack builds whichever
            // list subtype the data names.
            this.Groups = TelbezoMulticastGroupListBase.StaticUnpack(reader);
        }

        #endregion Pack/Unpack Methods
        #region IHasByteLength Implementation

        /// <summary>
        /// The number of bytes when this object is serialized.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;

            bytes += this.TargetPort.GetByteLength();

            bytes += this.Groups.GetByteLength();

            return bytes;
        }

        #endregion // IHasByteLength Implementation
        #region Clone

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public AddTelbezoMulticastGroupsRequest Clone()
        {
            var outObj = new AddTelbezoMulticastGroupsRequest();

            outObj.TargetPort = this.TargetPort.Clone();

            // The cast is needed because the list's Clone returns object.
            outObj.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();

            return outObj;
        }

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Clone
        #region Conversion Methods

        /// <summary>
        /// Convert the contents of this message part to a new object
        /// </summary>
        public DeleteTelbezoMulticastGroupsRequest ToDeleteRequest()
        {
            var outObj = new DeleteTelbezoMulticastGroupsRequest();

            outObj.TargetPort = this.TargetPort.Clone();

            outObj.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();

            return outObj;
        }

        #endregion Conversion Methods
    }
}
