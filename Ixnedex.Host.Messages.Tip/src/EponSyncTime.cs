using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.AttributeExtension;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Get EPON Sync Time

    #region GetEponSyncTimeRequest

    /// <summary>
    /// Gets the drift time between local PON BASIC time and PON MAC time.<br/>
    /// This class represents a request message with Message ID 543 (0x21F) in the host/agent message protocol.
    /// </summary>
    public sealed class GetEponSyncTimeRequest : PackableBase, IMessageRequest, IMessagePart, IEquatable<GetEponSyncTimeRequest>
    {
        #region Member Variables

        PortLabel target;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// Construct a GetEponSyncTimeRequest with default values
        /// </summary>
        public GetEponSyncTimeRequest()
        {
            // Target starts as an empty PortLabel so Pack, Equals and Unpack can work on it
            // without a null check.
            this.target = new PortLabel();
        }

        /// <summary>
        /// Construct a GetEponSyncTimeRequest with the values provided
        /// </summary>
        public GetEponSyncTimeRequest(PortLabel target) : this()
        {
            Target = target;
        }

        #endregion // Constructors

        #region Field Properties

        /// <summary>
        /// Get/Set the Target field<br/>
        /// The MAC controller and port number of the target MAC controller<br/>
        /// Reference: 4.7.4.7.3
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        #endregion // Field Properties

        #region Message Part Interface

        /// <summary>
        /// Get the Message ID of this message type (0x21F)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x21F; }
        }

        #endregion // Message Part Interface

        #region Sending

        /// <summary>
        /// A wrapper around a OltCommunicationLib.SendMessageResponse that
        /// provides the ability to access the 
        /// message request and response 
        /// without having to cast to the proper message type each time.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful reply naming a different port is rejected, because only Target
                // pairs a reply with its request.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// Gets the Request message and casts it to the proper message type.
            /// </summary>
            public GetEponSyncTimeRequest Request
            {
                get { return (GetEponSyncTimeRequest)base.Request; }
            }

            /// <summary>
            /// Gets the Response message and casts it to the proper message type.
            /// </summary>
            public GetEponSyncTimeResponse Response
            {
                get { return (GetEponSyncTimeResponse)base.Response; }
            }
        }

        /// <summary>
        /// Get the drift time between local PON BASIC time and PON MAC time in a blocking manner using the default timeout value
        /// </summary>
        /// <param name="olt">A reference to an OltCommunication object connected to the target OLT</param>
        /// <returns>Returns a GetEponSyncTimeRequest.SendResult object containing information about the result for the request request, and the response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetEponSyncTimeResponse()));
        }

        /// <summary>
        /// Get the drift time between local PON BASIC time and PON MAC time in a blocking manner using the timeout provided
        /// </summary>
        /// <param name="olt">A reference to an OltCommunication object connected to the target OLT</param>
        /// <param name="timeout">A TimeSpan that specifies the timeout for the the request request</param>
        /// <returns>Returns a GetEponSyncTimeRequest.SendResult object containing information about the result for the request request, and the response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetEponSyncTimeResponse(), timeout));
        }

        /// <summary>
        /// Get the drift time between local PON BASIC time and PON MAC time in a blocking manner using the timeout (in milliseconds) provided
        /// </summary>
        /// <param name="olt">A reference to an OltCommunication object connected to the target OLT</param>
        /// <param name="timeoutMs">The timeout, in milliseconds, that specifies the timeout for the the request request</param>
        /// <returns>Returns a GetEponSyncTimeRequest.SendResult object containing information about the result for the request request, and the response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetEponSyncTimeResponse(), timeoutMs));
        }

        #endregion // Sending

        #region IEquatable implementation

        /// <summary>
        /// Test whether this object is equal to another object of the same type
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if the objects are equal, false if they are not</returns>
        public bool Equals(GetEponSyncTimeRequest other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target);
        }

        #endregion // IEquatable implementation

        #region Packable Implementation

        /// <summary>
        /// Packs this instance of GetEponSyncTimeRequest into the provided BinaryWriter.<br/>
        /// Inteneded to be called by a call to Pack on a derived class type.
        /// </summary>
        /// <param name="writer">
        /// A BinaryWriter object onto which the internal packed information will be written.<br/><br/>
        /// This maybe be a reference to a BinaryWriter wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance of GetEponSyncTimeRequest from the provided BinaryReader.<br/>
        /// Inteneded to be called by a call to Unpack on a derived class type.
        /// </summary>
        /// <param name="reader">
        /// BinaryReader object wrapping a buffer from which the message content should be read.<br/>
        /// This maybe be a reference to a BinaryReader wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            // Unlike the precedence messages, the port label is unpacked into the existing object,
            // so its type never changes.
            Target.Unpack(reader);
        }

        /// <summary>
        /// Get the byte length of this object
        /// </summary>
        /// <returns>
        /// The length of the byte representation of this object.
        /// </returns>
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();
            return length;
        }

        #endregion // Packable Implementation

        #region Clonable Implementation

        /// <summary>
        /// Create a deep copy of GetEponSyncTimeRequest
        /// </summary>
        /// <returns>A deep copy of the object for which it was called.</returns>
        public GetEponSyncTimeRequest Clone()
        {
            GetEponSyncTimeRequest toReturn = new GetEponSyncTimeRequest();
            toReturn.Target = Target.Clone();
            return toReturn;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion // Clonable Implementation

        #region Request/Response conversion

        /// <summary>
        /// Returns a new SetEponSyncTimeResponse object with the same field values as this object
        /// </summary>
        public SetEponSyncTimeResponse ToSetResponse()
        {
            SetEponSyncTimeResponse toReturn = new SetEponSyncTimeResponse();
            toReturn.Target = Target.Clone();
            return toReturn;
        }

        #endregion // Request/Response conversion
    }

    #endregion // GetEponSyncTimeRequest

    #region GetEponSyncTimeResponse

    /// <summary>
    /// Gets the drift time between local PON BASIC time and PON MAC time.<br/>
    /// This class represents a response message with Message ID 543 (0x21F) in the host/agent message protocol.
    /// </summary>
    public sealed class GetEponSyncTimeResponse : PackableBase, IMessageResponse, IMessagePart, IEquatable<GetEponSyncTimeResponse>
    {
        #region Member Variables

        PortLabel target;
        ushort syncTime;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// Construct a GetEponSyncTimeResponse with default values
        /// </summary>
        public GetEponSyncTimeResponse()
        {
            this.target = new PortLabel();
            // The drift defaults to 0 until a reply is unpacked into this object.
            this.syncTime = 0;
        }

        #endregion // Constructors

        #region Field Properties

        /// <summary>
        /// Get/Set the Target field<br/>
        /// The MAC controller and port number of the target MAC controller<br/>
        /// Reference: 4.7.4.7.3
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        /// <summary>
        /// Get/Set the SyncTime field<br/>
        /// The drift time between local PON BASIC time and PON MAC time.<br/>
        /// This represents the offset from this device's clock that is needed when synciing up with the EPON clock.<br/>
        /// Reference: 4.7.4.7.3
        /// </summary>
        public ushort SyncTime
        {
            get { return syncTime; }
            set { syncTime = value; }
        }

        #endregion // Field Properties

        #region Message Part Interface

        /// <summary>
        /// Get the Message ID of this message type (0x21F)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x21F; }
        }

        #endregion // Message Part Interface

        #region IEquatable implementation

        /// <summary>
        /// Test whether this object is equal to another object of the same type
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if the objects are equal, false if they are not</returns>
        public bool Equals(GetEponSyncTimeResponse other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target) && SyncTime.Equals(other.SyncTime);
        }

        #endregion // IEquatable implementation

        #region Packable Implementation

        /// <summary>
        /// Packs this instance of GetEponSyncTimeResponse into the provided BinaryWriter.<br/>
        /// Inteneded to be called by a call to Pack on a derived class type.
        /// </summary>
        /// <param name="writer">
        /// A BinaryWriter object onto which the internal packed information will be written.<br/><br/>
        /// This maybe be a reference to a BinaryWriter wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            // BinaryWriter writes the ushort as two bytes in little-endian order, and ReadUInt16
            // in Unpack reads it back the same way.
            writer.Write(SyncTime);
        }

        /// <summary>
        /// Unpacks this instance of GetEponSyncTimeResponse from the provided BinaryReader.<br/>
        /// Inteneded to be called by a call to Unpack on a derived class type.
        /// </summary>
        /// <param name="reader">
        /// BinaryReader object wrapping a buffer from which the message content should be read.<br/>
        /// This maybe be a reference to a BinaryReader wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
            SyncTime = reader.ReadUInt16();
        }

        /// <summary>
        /// Get the byte length of this object
        /// </summary>
        /// <returns>
        /// The length of the byte representation of this object.
        /// </returns>
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();
            // Two bytes for SyncTime; with a 2-byte port label the total would be 2 + 2 = 4.
            length += 2;
            return length;
        }

        #endregion // Packable Implementation

        #region Clonable Implementation

        /// <summary>
        /// Create a deep copy of GetEponSyncTimeResponse
        /// </summary>
        /// <returns>A deep copy of the object for which it was called.</returns>
        public GetEponSyncTimeResponse Clone()
        {
            GetEponSyncTimeResponse toReturn = new GetEponSyncTimeResponse();
            toReturn.Target = Target.Clone();
            toReturn.SyncTime = SyncTime;
            return toReturn;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion // Clonable Implementation

        #region Request/Response conversion

        /// <summary>
        /// Returns a new SetEponSyncTimeRequest object with the same field values as this object
        /// </summary>
        public SetEponSyncTimeRequest ToSetRequest()
        {
            SetEponSyncTimeRequest toReturn = new SetEponSyncTimeRequest();
            toReturn.Target = Target.Clone();
            toReturn.SyncTime = SyncTime;
            return toReturn;
        }

        #endregion // Request/Response conversion
    }

    #endregion // GetEponSyncTimeResponse

    #endregion // Get EPON Sync Time

}
