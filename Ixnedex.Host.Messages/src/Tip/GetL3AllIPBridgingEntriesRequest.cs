using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Get

    #region GetL3AllIPBridgingEntriesRequestBase

    /// <summary>
    /// Remarks - (Request Parent Base Class. Contains Properties)
    /// The request carries no fields.
    /// </summary>
    public class GetL3AllIPBridgingEntriesRequestBase : PackableNotifyBase, IEquatable<GetL3AllIPBridgingEntriesRequestBase>
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetL3AllIPBridgingEntriesRequestBase()
        {
        }

        #endregion

        #region Implementation of IEquatable<GetL3AllIPBridgingEntriesRequestBase>

        /// <summary>
        /// Test for equality with another object of the same type.
        /// </summary>
        /// <param name="other">Another object of the same type to compare this object to for equality</param>
        /// <returns>True if both objects are equal</returns>
        public Boolean Equals(GetL3AllIPBridgingEntriesRequestBase other)
        {
            // Compares by type only: the request has no fields, so any two non-null requests are
            // equal.
            if (other == null)
                return false;

            return true;
        }

        #endregion

        #region Implementation of IBytePackable

        /// <summary>
        /// Pack fields from this object to a binary stream
        /// </summary>
        /// <param name="writer">Little Endian binary stream writer to write packed byte data into</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpack fields to this object from a binary stream.
        /// </summary>
        /// <param name="reader">Little Endian binary stream reader to read byte data from</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        #endregion

        #region Implementation of IHasByteLength

        /// <summary>
        /// Calculate and return length of packed object in bytes.
        /// </summary>
        /// <returns>Byte length of packed object</returns>
        public virtual Int32 GetByteLength()
        {
            // The request body is empty, so its packed length is always zero.
            Int32 byteLength = 0;

            return byteLength;
        }

        #endregion
    }

    #endregion

    #region GetL3AllIPBridgingEntriesResponse

    /// <summary>
    /// Remarks - (Response Parent Base Class. Contains Properties)
    /// No Remarks.
    /// </summary>
    public class GetL3AllIPBridgingEntriesResponseBase : PackableNotifyBase, IEquatable<GetL3AllIPBridgingEntriesResponseBase>
    {
        #region Properties

        /// <summary>
        /// This response's sequence number.
        /// </summary>
        private Byte sequenceNumber;
        
        /// <summary>
        /// If true, there are more response messages available.
        /// </summary>
        private Boolean moreData;
        
        /// <summary>
        /// A list of L3 link entries.
        /// </summary>
        private BoundedList<OltL3LinkEntries> linkEntries;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor. Sets initial values to defaults or empty.
        /// </summary>
        public GetL3AllIPBridgingEntriesResponseBase()
        {
            // SequenceNumber starts at 1 because the setter rejects 0.
            this.sequenceNumber = 1;
            this.moreData = false;
            this.linkEntries = new BoundedList<OltL3LinkEntries>();
        }

        /// <summary>
        /// Construct using specified values for all properties.
        /// </summary>
        /// <param name="sequenceNumber">Initial value for the SequenceNumber property</param>
        /// <param name="moreData">Initial value for the MoreData property</param>
        /// <param name="linkEntries">Initial value for the LinkEntries property</param>
        public GetL3AllIPBridgingEntriesResponseBase(Byte sequenceNumber, Boolean moreData, IEnumerable<OltL3LinkEntries> linkEntries)
            : this()
        {
            this.SequenceNumber = sequenceNumber;
            this.MoreData = moreData;
            // The entries are appended to the new empty list, so a null sequence will make
            // AddRange throw.
            this.LinkEntries.AddRange(linkEntries);
        }

        /// <summary>
        /// Construct using specified values for all properties.
        /// </summary>
        /// <param name="sequenceNumber">Initial value for the SequenceNumber property</param>
        /// <param name="moreData">Initial value for the MoreData property</param>
        /// <param name="linkEntries">Initial value for the LinkEntries property</param>
        public GetL3AllIPBridgingEntriesResponseBase(Byte sequenceNumber, Boolean moreData, params OltL3LinkEntries[] linkEntries)
            : this()
        {
            this.SequenceNumber = sequenceNumber;
            this.MoreData = moreData;
            this.LinkEntries.AddRange(linkEntries);
        }
        #endregion
        
        #region Property Accessors

        /// <summary>
        /// This response's sequence number.
        /// </summary>
        public Byte SequenceNumber
        {
            get
            { 
                return this.sequenceNumber; 
            }
            set
            {
                if (value == this.SequenceNumber)
                    return;
                // The lowest valid value is 1. A byte can never be above 255, so only the lower
                // check can actually fail.
                if (value < 1)
                    throw new ArgumentOutOfRangeException(
                        "SequenceNumber cannot be less than 1");
                if (value > 255)
                    throw new ArgumentOutOfRangeException(
                        "SequenceNumber cannot be greater than 255");
                this.sequenceNumber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SequenceNumber"));
            }
        }

        /// <summary>
        /// If true, there are more response messages available.
        /// </summary>
        public Boolean MoreData
        {
            get 
            { 
                return this.moreData; 
            }
            set
            {
                if (value == this.MoreData)
                    return;
                this.moreData = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MoreData"));
            }
        }

        /// <summary>
        /// A length for LinkEntries.
        /// </summary>
        public Byte LinkEntriesCount
        {
            get
            {
                return (Byte) (this.LinkEntries.Count);
            }
        }

        /// <summary>
        /// A list of L3 link entries.
        /// </summary>
        public BoundedList<OltL3LinkEntries> LinkEntries
        {
            get 
            { 
                return this.linkEntries; 
            }
            set
            {
                if (value == this.LinkEntries)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the same entry bounds as the list made in the
                // constructor.
                if (value.MinimumEntries != this.linkEntries.MinimumEntries
                    || value.MaximumEntries != this.linkEntries.MaximumEntries)
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                this.linkEntries = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkEntries"));
            }
        }

        #endregion

        #region Implementation of IEquatable<GetL3AllIPBridgingEntriesResponseBase>
        
        /// <summary>
        /// Test for equality with another object of the same type.
        /// </summary>
        /// <param name="other">Another object of the same type to compare this object to for equality</param>
        /// <returns>True if both objects are equal</returns>
        public Boolean Equals(GetL3AllIPBridgingEntriesResponseBase other)
        {
            if (other == null)
                return false;

            return this.SequenceNumber.Equals(other.SequenceNumber)
                && this.MoreData.Equals(other.MoreData)
                && this.LinkEntries.EntriesEqual(other.LinkEntries);
        }
        #endregion

        #region Implementation of IBytePackable
        
        /// <summary>
        /// Pack fields from this object to a binary stream
        /// </summary>
        /// <param name="writer">Little Endian binary stream writer to write packed byte data into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is sequence number, more-data flag, a one-byte entry count, then the
            // entries. With 3 entries the header is 3 bytes, followed by each entry's own bytes.
            writer.Write(SequenceNumber);
            writer.Write(MoreData);
            writer.Write(LinkEntriesCount);
            for (Int32 i = 0; i < this.LinkEntries.Count; ++i)
                LinkEntries[i].Pack(writer);
        }

        /// <summary>
        /// Unpack fields to this object from a binary stream.
        /// </summary>
        /// <param name="reader">Little Endian binary stream reader to read byte data from</param>
        /// <exception cref="MessageUnpackException">Thrown when field decoding fails</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacking goes through the SequenceNumber setter, so a received 0 throws
            // ArgumentOutOfRangeException and is reported as a failure on the SequenceNumber
            // field.
            try { SequenceNumber = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("SequenceNumber"); }
            try { MoreData = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("MoreData"); }
            Byte linkEntriesCount = 0;
            try { linkEntriesCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("LinkEntriesCount"); }
            try
            {
                // The list is cleared first, so reusing a response object never keeps entries from
                // an earlier reply.
                this.LinkEntries.Clear();

                // Reads exactly the announced number of entries. A stream that ends early makes an
                // entry's Unpack fail, and that error is wrapped under LinkEntries.
                while (this.LinkEntries.Count < linkEntriesCount)
                {
                    OltL3LinkEntries item = new OltL3LinkEntries();
                    item.Unpack(reader);
                    this.LinkEntries.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("LinkEntries", e.FailurePath);
            }
        }
        #endregion

        #region Implementation of IHasByteLength
        
        /// <summary>
        /// Calculate and return length of packed object in bytes.
        /// </summary>
        /// <returns>Byte length of packed object</returns>
        public virtual Int32 GetByteLength()
        {
            Int32 byteLength = 0;

            // One byte each for the sequence number, the more-data flag and the count, matching
            // what Pack writes. An empty list gives 3 bytes.
            byteLength += 1; // Byte
            byteLength += 1; // Boolean
            byteLength += 1; // LinkEntriesCount
            for (Int32 i = 0; i < this.LinkEntries.Count; ++i)
                byteLength += this.LinkEntries[i].GetByteLength();

            return byteLength;
        }
        #endregion
    }
    #endregion

    #region GetL3AllIPBridgingEntriesRequest
    /// <summary>
    /// Request to read the entire layer 3 table.
    /// </summary>
    public class GetL3AllIPBridgingEntriesRequest : GetL3AllIPBridgingEntriesRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetL3AllIPBridgingEntriesRequest>
    {
        #region Constructors

        /// <summary>
        /// Default constructor. Sets initial values to defaults or empty.
        /// </summary>
        public GetL3AllIPBridgingEntriesRequest()
            : base()
        {
        }

        #endregion

        #region Implementation of IMessagePart

        /// <summary>
        /// Message ID of Ixnedex.Host.Messages.Tip.GetL3AllIPBridgingEntriesRequest.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // The request and the response share message ID 0x00B2, which pairs them as one
            // exchange.
            get { return 0x00B2; }
        }
        #endregion

        #region API Send
        /// <summary>
        /// Sends the Message over the given OltCommunication using the default timeout.
        /// The result will contain Request and Response messages.
        /// Trys to send the message, and does not throw exceptions for errors.
        /// </summary>
        /// <param name="olt">OltCommunication to send this message over</param>
        /// <returns>Result of the send, contains Request and Response</returns>
        public GetL3AllIPBridgingEntriesRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is given to receive the reply, so results from separate
            // sends never share state.
            return new GetL3AllIPBridgingEntriesRequest.SendResult(olt.Send(this, new GetL3AllIPBridgingEntriesResponse()));
        }
        /// <summary>
        /// Sends the Message over the given OltCommunication using the default timeout.
        /// The result will contain Request and Response messages.
        /// </summary>
        /// <param name="olt">OltCommunication to send this message over</param>
        /// <returns>Result of the send, contains Request and Response</returns>
        public GetL3AllIPBridgingEntriesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            GetL3AllIPBridgingEntriesRequest.SendResult result = TrySend(olt);
            // Send is TrySend followed by a throw on any error, and returns the result only on
            // success.
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Sends the Message over the given OltCommunication using the given timeout.
        /// The result will contain Request and Response messages.
        /// Trys to send the message, and does not throw exceptions for errors.
        /// </summary>
        /// <param name="olt">OltCommunication to send this message over</param>
        /// <param name="timeout">Timeout for send</param>
        /// <returns>Result of the send, contains Request and Response</returns>
        public GetL3AllIPBridgingEntriesRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new GetL3AllIPBridgingEntriesRequest.SendResult(olt.Send(this, new GetL3AllIPBridgingEntriesResponse(), timeout));
        }
        /// <summary>
        /// Sends the Message over the given OltCommunication using the given timeout.
        /// The result will contain Request and Response messages.
        /// </summary>
        /// <param name="olt">OltCommunication to send this message over</param>
        /// <param name="timeout">Timeout for send</param>
        /// <returns>Result of the send, contains Request and Response</returns>
        public GetL3AllIPBridgingEntriesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            GetL3AllIPBridgingEntriesRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Sends the Message over the given OltCommunication using the given timeout.
        /// The result will contain Request and Response messages.
        /// Trys to send the message, and does not throw exceptions for errors.
        /// </summary>
        /// <param name="olt">OltCommunication to send this message over</param>
        /// <param name="timeoutMs">Timeout in milliseconds for send</param>
        /// <returns>Result of the send, contains Request and Response</returns>
        public GetL3AllIPBridgingEntriesRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new GetL3AllIPBridgingEntriesRequest.SendResult(olt.Send(this, new GetL3AllIPBridgingEntriesResponse(), timeoutMs));
        }
        /// <summary>
        /// Sends the Message over the given OltCommunication using the given timeout.
        /// The result will contain Request and Response messages.
        /// </summary>
        /// <param name="olt">OltCommunication to send this message over</param>
        /// <param name="timeoutMs">Timeout in milliseconds for send</param>
        /// <returns>Result of the send, contains Request and Response</returns>
        public GetL3AllIPBridgingEntriesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            GetL3AllIPBridgingEntriesRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// API Send result with Request and Response.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result) { }

            /// <summary>
            /// The Request that was sent.
            /// </summary>
            public new GetL3AllIPBridgingEntriesRequest Request
            {
                // The cast assumes the base result holds the request that was sent through this
                // class.
                get { return (GetL3AllIPBridgingEntriesRequest)base.Request; }
            }
            /// <summary>
            /// The Response received.
            /// </summary>
            public new GetL3AllIPBridgingEntriesResponse Response
            {
                // The cast assumes the response is the object TrySend supplied; it may be null if
                // no reply was decoded.
                get { return (GetL3AllIPBridgingEntriesResponse)base.Response; }
            }
        }

        #endregion

        #region Implementation of IEquatable<GetL3AllIPBridgingEntriesRequest>

        /// <summary>
        /// Test for equality with another object of the same type.
        /// </summary>
        /// <param name="other">Another object of the same type to compare this object to for equality</param>
        /// <returns>True if both objects are equal</returns>
        public bool Equals(GetL3AllIPBridgingEntriesRequest other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        #endregion

        #region Implementation of IBytePackable

        /// <summary>
        /// Pack fields from this object to a binary stream
        /// </summary>
        /// <param name="writer">Little Endian binary stream writer to write packed byte data into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack fields to this object from a binary stream.
        /// </summary>
        /// <param name="reader">Little Endian binary stream reader to read byte data from</param>
        /// <exception cref="MessageUnpackException">Thrown when field decoding fails</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region Implementation of IHasByteLength

        /// <summary>
        /// Calculate and return length of packed object in bytes.
        /// </summary>
        /// <returns>Byte length of packed object</returns>
        public override Int32 GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();

            return byteLength;
        }
        #endregion

        #region Implementation of ICloneable

        /// <summary>
        /// Perform a deep copy clone of the object.
        /// </summary>
        /// <returns>A new object that is a deep copy of this object</returns>
        public GetL3AllIPBridgingEntriesRequest Clone()
        {
            // No fields to copy, so a new instance is already a full copy.
            GetL3AllIPBridgingEntriesRequest clone = new GetL3AllIPBridgingEntriesRequest();
            
            return clone;
        }

        /// <summary>
        /// Perform a deep copy clone of the object.
        /// </summary>
        /// <returns>A new object that is a deep copy of this object</returns>
        /// <filterpriority>2</filterpriority>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Method ToSetResponse
        /// <summary>
        /// Convert this object to the mating Response type.
        /// </summary>
        /// <returns>Response instance with same values for all common fields</returns>
        public SetL3AllIPBridgingEntriesResponse ToSetResponse()
        {
            // The request has no fields, so the Set response is returned with its default values.
            SetL3AllIPBridgingEntriesResponse setResponse = new SetL3AllIPBridgingEntriesResponse();

            return setResponse;
        }
        #endregion
    }
    #endregion

    #region GetL3AllIPBridgingEntriesResponse

    /// <summary>
    /// API response for a GetL3AllIPBridgingEntriesRequest.
    /// This type is exposed so you can register with the OltCommunication
    /// class to get notified when this message type is received. Normally
    /// this type does not need to be used by application code.
    /// </summary>
    public class GetL3AllIPBridgingEntriesResponse : GetL3AllIPBridgingEntriesResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetL3AllIPBridgingEntriesResponse>
    {
        #region Constructors

        /// <summary>
        /// Default constructor. Sets initial values to defaults or empty.
        /// </summary>
        public GetL3AllIPBridgingEntriesResponse()
            : base()
        {
        }
        #endregion

        #region Implementation of IMessagePart

        /// <summary>
        /// Message ID of Ixnedex.Host.Messages.Tip.GetL3AllIPBridgingEntriesResponse.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Must match the request's ID 0x00B2 so the reply is routed to this type.
            get { return 0x00B2; }
        }
        #endregion

        #region Implementation of IEquatable<GetL3AllIPBridgingEntriesResponse>

        /// <summary>
        /// Test for equality with another object of the same type.
        /// </summary>
        /// <param name="other">Another object of the same type to compare this object to for equality</param>
        /// <returns>True if both objects are equal</returns>
        public Boolean Equals(GetL3AllIPBridgingEntriesResponse other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }
        #endregion

        #region Implementation of IBytePackable

        /// <summary>
        /// Pack fields from this object to a binary stream
        /// </summary>
        /// <param name="writer">Little Endian binary stream writer to write packed byte data into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack fields to this object from a binary stream.
        /// </summary>
        /// <param name="reader">Little Endian binary stream reader to read byte data from</param>
        /// <exception cref="MessageUnpackException">Thrown when field decoding fails</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region Implementation of IHasByteLength

        /// <summary>
        /// Calculate and return length of packed object in bytes.
        /// </summary>
        /// <returns>Byte length of packed object</returns>
        public override Int32 GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();

            return byteLength;
        }
        #endregion

        #region Implementation of ICloneable

        /// <summary>
        /// Perform a deep copy clone of the object.
        /// </summary>
        /// <returns>A new object that is a deep copy of this object</returns>
        public GetL3AllIPBridgingEntriesResponse Clone()
        {
            GetL3AllIPBridgingEntriesResponse clone = new GetL3AllIPBridgingEntriesResponse();
            clone.SequenceNumber = this.SequenceNumber;
            clone.MoreData = this.MoreData;
            // The list is cloned so changes to the copy do not affect this response. The bounds
            // match because both lists come from the default constructor.
            clone.LinkEntries = this.LinkEntries.Clone();
            
            return clone;
        }

        /// <summary>
        /// Perform a deep copy clone of the object.
        /// </summary>
        /// <returns>A new object that is a deep copy of this object</returns>
        /// <filterpriority>2</filterpriority>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Method ToSetRequest
        /// <summary>
        /// Convert this object to the mating Request type.
        /// </summary>
        /// <returns>Request instance with same values for all common fields</returns>
        public SetL3AllIPBridgingEntriesRequest ToSetRequest()
        {
            SetL3AllIPBridgingEntriesRequest setRequest = new SetL3AllIPBridgingEntriesRequest();

            // Copies all fields into a Set request. The list is cloned so the request and this
            // response do not share entries.
            setRequest.SequenceNumber = SequenceNumber;
            setRequest.MoreData = MoreData;
            setRequest.LinkEntries = LinkEntries.Clone();

            return setRequest;
        }
        #endregion
    }
    #endregion
    #endregion
}
