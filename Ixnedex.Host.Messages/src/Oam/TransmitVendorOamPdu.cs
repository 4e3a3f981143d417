using System;
using System.Collections.Generic;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Oam
{
    /// <summary>
    /// Send vendor OAM pdu
    /// </summary>
    public class TransmitVendorOamPduRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IPackable, IHasByteLength, ICloneable, IEquatable<TransmitVendorOamPduRequest>
    {
        /// <summary>
        /// Never null: seeded with a default MAC address, and the setter rejects null.
        /// </summary>
        private MacAddress link;
        private Structures.VendorExtendedOamBase frame;

        /// <summary>
        /// Create a TransmitVendorOamPduRequest optionally specifying its fields.
        /// Fields are as specified in the constructor parameter list.
        /// Remaining fields are initialized to default values.
        /// </summary>
        public TransmitVendorOamPduRequest()
        {
            link = new MacAddress();
            // An unknown vendor frame stands in until one is assigned or unpacked.
            frame = new Structures.VendorExtendedOamUnknown();
        }
        /// <summary>
        /// Create a TransmitVendorOamPduRequest optionally specifying its fields.
        /// Fields are as specified in the constructor parameter list.
        /// Remaining fields are initialized to default values.
        /// </summary>
        /// <param name="link">Target link</param>
        /// <param name="frame">Vendor extended OAM frame (starting at OUI)</param>
        public TransmitVendorOamPduRequest(MacAddress link, Structures.VendorExtendedOamBase frame) : this()
        {
            // Link is set before Frame; either setter throws on null, so a null frame leaves the
            // new Link already set.
            Link = link;
            Frame = frame;
        }

        /// <summary>
        /// Target link
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        /// <summary>
        /// Vendor extended OAM frame (starting at OUI)
        /// </summary>
        public Structures.VendorExtendedOamBase Frame
        {
            get { return frame; }
            set
            {
                if (value == Frame)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                frame = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Frame"));
            }
        }

        /// <summary>
        /// Request and response share ID 0x004a, which is also registered in the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x004a; } }
        /// <summary>
        /// A helper class for the result of sending <see cref="TransmitVendorOamPduRequestandTransmitVendorOamPduResponse" />
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only Link is the ID field. The response Frame may legitimately differ from the
                // request Frame and is not compared.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
            }
            /// <summary>
            /// The request that was sent to the OLT
            /// </summary>
            public new TransmitVendorOamPduRequest Request { get { return (TransmitVendorOamPduRequest)(base.Request); } }
            /// <summary>
            /// The response that was received from the OLT
            /// </summary>
            public new TransmitVendorOamPduResponse Response { get { return (TransmitVendorOamPduResponse)(base.Response); } }
        }

        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response. Default timeout is 60 seconds.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse()));
        }
        /// <summary>
        /// Sends the message to the OLT and returns the response. Default timeout is 60 seconds.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <exception cref="OltCommunicationErrorException">Thrown upon failure with the code specified in the Ixnedex.Host.OltCommunication.ErrorCodesIxnedex enum</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeout">A timespan representing how long this application will wait for a response before indicating no response from the OLT</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeout));
        }
        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeout">A timespan representing how long this application will wait for a response before indicating no response from the OLT</param>
        /// <exception cref="OltCommunicationErrorException">Thrown upon failure with the code specified in the Ixnedex.Host.OltCommunication.ErrorCodesIxnedex enum</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeoutMs">An integer representing the time alotted this application to wait for a response before indicating no response from the OLT</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeoutMs));
        }
        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeoutMs">An integer representing the time alotted this application to wait for a response before indicating no response from the OLT</param>
        /// <exception cref="OltCommunicationErrorException">Thrown upon failure with the code specified in the Ixnedex.Host.OltCommunication.ErrorCodesIxnedex enum</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Whether of this object and the second object are equal
        /// </summary>
        /// <param name="other">The second object</param>
        public bool Equals(TransmitVendorOamPduRequest other)
        {
            if (other == null)
                return false;
            // Both fields must be equal; Frame equality is whatever the concrete frame subtype
            // defines.
            return Link.Equals(other.Link) && Frame.Equals(other.Frame);
        }

        /// <summary>
        /// Stores the current object to a stream
        /// </summary>
        /// <param name="writer">A stream in a system defined binary format</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order on the wire is Link, then Frame; Unpack reads them in that same order.
            Link.Pack(writer);
            Frame.Pack(writer);
        }
        /// <summary>
        /// Extracts from the stream data to populate the current object
        /// </summary>
        /// <param name="reader">A stream with data in a system defined binary format i.e. Pack(new System.IO.BinaryWriter(System.IO.Stream))</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Link is filled in place instead of being replaced, so no PropertyChanged event
                // is raised for it.
                Link.Unpack(reader);
            }
            catch
            {
                // Any failure while reading Link, of any exception type, is reported only as a
                // Link failure, and the inner details are dropped.
                throw new MessageUnpackException("Link");
            }
            try
            {
                // The frame subtype is chosen by the static unpack from the data itself, and the
                // result replaces Frame.
                Frame = Structures.VendorExtendedOamBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Frame", ex.FailurePath);
            }
        }

        /// <summary>
        /// How many bytes this object would take up in typical communications
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            // 6 is the fixed packed size of a MAC address; the frame part varies by subtype. For
            // example, a 10-byte frame gives 16.
            size += 6;
            size += Frame.GetByteLength();
            return size;
        }

        /// <summary>
        /// Performs a deep clone of this object copying each element to a new object
        /// </summary>
        public TransmitVendorOamPduRequest Clone()
        {
            TransmitVendorOamPduRequest clone = new TransmitVendorOamPduRequest();

            // Link and Frame are both copied so that no mutable instance is shared with the
            // original.
            clone.Link = Link.Clone();
            clone.Frame = (Structures.VendorExtendedOamBase)Frame.Clone();
            
            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// Send vendor OAM pdu
    /// </summary>
    public class TransmitVendorOamPduResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IPackable, IHasByteLength, ICloneable, IEquatable<TransmitVendorOamPduResponse>
    {
        /// <summary>
        /// Same invariants as the request: neither field is ever null.
        /// </summary>
        private MacAddress link;
        private Structures.VendorExtendedOamBase frame;

        /// <summary>
        /// Create a TransmitVendorOamPduResponse optionally specifying its fields.
        /// Fields are as specified in the constructor parameter list.
        /// Remaining fields are initialized to default values.
        /// </summary>
        public TransmitVendorOamPduResponse()
        {
            link = new MacAddress();
            frame = new Structures.VendorExtendedOamUnknown();
        }

        /// <summary>
        /// Target link
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        /// <summary>
        /// Vendor extended OAM frame (starting at OUI)
        /// </summary>
        public Structures.VendorExtendedOamBase Frame
        {
            get { return frame; }
            set
            {
                if (value == Frame)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                frame = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Frame"));
            }
        }

        /// <summary>
        /// Must match the request's message ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x004a; } }
        /// <summary>
        /// Whether of this object and the second object are equal
        /// </summary>
        /// <param name="other">The second object</param>
        public bool Equals(TransmitVendorOamPduResponse other)
        {
            if (other == null)
                return false;
            return Link.Equals(other.Link) && Frame.Equals(other.Frame);
        }

        /// <summary>
        /// Stores the current object to a stream
        /// </summary>
        /// <param name="writer">A stream in a system defined binary format</param>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            Frame.Pack(writer);
        }
        /// <summary>
        /// Extracts from the stream data to populate the current object
        /// </summary>
        /// <param name="reader">A stream with data in a system defined binary format i.e. Pack(new System.IO.BinaryWriter(System.IO.Stream))</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Same in-place read as the request: no change event for Link.
                Link.Unpack(reader);
            }
            catch
            {
                throw new MessageUnpackException("Link");
            }
            try
            {
                Frame = Structures.VendorExtendedOamBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Frame", ex.FailurePath);
            }
        }

        /// <summary>
        /// How many bytes this object would take up in typical communications
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            // The fixed MAC length plus the packed length of the frame subtype.
            size += 6;
            size += Frame.GetByteLength();
            return size;
        }

        /// <summary>
        /// Performs a deep clone of this object copying each element to a new object
        /// </summary>
        public TransmitVendorOamPduResponse Clone()
        {
            TransmitVendorOamPduResponse clone = new TransmitVendorOamPduResponse();

            clone.Link = Link.Clone();
            clone.Frame = (Structures.VendorExtendedOamBase)Frame.Clone();
            
            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    class TransmitVendorOamPduDescriptor : MessageDescriptor
    {
        public TransmitVendorOamPduDescriptor()
            : base(typeof(TransmitVendorOamPduRequest),
                    typeof(TransmitVendorOamPduResponse),
                    (ushort)0x004a,
                    "TransmitVendorOamPdu",
                    "Transmit Vendor OAM PDU",
                    "Send vendor OAM pdu",
                    Categories.Misc)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Frame is listed twice, once for each side, because the request and response frames have
        /// separate descriptors and descriptions.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(),
                new TransmitVendorOamPdu_Request_FrameFieldDescriptor(),
                new TransmitVendorOamPdu_Response_FrameFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only Link identifies the exchange; this mirrors the check in SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(),
                new TransmitVendorOamPdu_Request_FrameFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(),
                new TransmitVendorOamPdu_Response_FrameFieldDescriptor(),
            };
        }
    }
    /// <summary>
    /// Link is shared by request and response, so a single descriptor covers both parents.
    /// </summary>
    class TransmitVendorOamPdu_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, TransmitVendorOamPduRequest, TransmitVendorOamPduResponse>
    {
        public TransmitVendorOamPdu_IDField_LinkFieldDescriptor() : base("Link", "Link", "Target link") { }

        public override MacAddress GetValue(TransmitVendorOamPduRequest parent) { return parent.Link; }
        public override void SetValue(TransmitVendorOamPduRequest parent, MacAddress value) { parent.Link = value; }
        public override MacAddress GetValue(TransmitVendorOamPduResponse parent) { return parent.Link; }
        public override void SetValue(TransmitVendorOamPduResponse parent, MacAddress value) { parent.Link = value; }
    }
    /// <summary>
    /// This descriptor is bound to the request only, so tooling treats the request and response
    /// frames as separate fields.
    /// </summary>
    class TransmitVendorOamPdu_Request_FrameFieldDescriptor : FieldDescriptor<Structures.VendorExtendedOamBase, TransmitVendorOamPduRequest>
    {
        public TransmitVendorOamPdu_Request_FrameFieldDescriptor() : base("Frame", "Frame", "Vendor extended OAM frame (starting at OUI)") { }

        public override Structures.VendorExtendedOamBase GetValue(TransmitVendorOamPduRequest parent) { return parent.Frame; }
        public override void SetValue(TransmitVendorOamPduRequest parent, Structures.VendorExtendedOamBase value) { parent.Frame = value; }
    }
    class TransmitVendorOamPdu_Response_FrameFieldDescriptor : FieldDescriptor<Structures.VendorExtendedOamBase, TransmitVendorOamPduResponse>
    {
        public TransmitVendorOamPdu_Response_FrameFieldDescriptor() : base("Frame", "Frame", "Response vendor extended OAM frame (starting at OUI)") { }

        public override Structures.VendorExtendedOamBase GetValue(TransmitVendorOamPduResponse parent) { return parent.Frame; }
        public override void SetValue(TransmitVendorOamPduResponse parent, Structures.VendorExtendedOamBase value) { parent.Frame = value; }
    }
}
