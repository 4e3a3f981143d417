using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message 74, which sends a raw vendor management frame to one subscriber
    /// link. The wire body is the 6-byte link address followed by every byte of ToSend, with no
    /// length prefix, so the frame runs to the end of the message.
    /// </summary>
    public class TransmitVendorOamPduRequest : PackableNotifyBase, IMessageRequest,
        ICloneable, IEquatable<TransmitVendorOamPduRequest>
    {
            /// <summary>
            /// Never null after construction. The constructor creates it and the Link setter
            /// rejects null.
            /// </summary>
            private MacAddress link;
            /// <summary>
            /// Never null. Replacing it through ToSend needs the same entry bounds as the list
            /// created here.
            /// </summary>
            private BoundedList<byte> toSend;

            /// <summary>
            /// Initializes a new instance of the <see cref="TransmitVendorOamPduRequest"/> class.
            /// </summary>
            public TransmitVendorOamPduRequest()
            {
                // Both fields are filled before any property setter runs, so the setters can
                // compare against the current value and read its bounds.
                this.link = new MacAddress();
                this.toSend = new BoundedList<Byte>();
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TransmitVendorOamPduRequest"/> class.
            /// </summary>
            /// <param name="link">Target link</param>
            /// <param name="toSend">Frame contents</param>
            public TransmitVendorOamPduRequest(MacAddress link, IEnumerable<Byte> toSend)
                : this()
            {
                // Goes through the setter, so a null link throws ArgumentNullException instead of
                // being stored.
                this.Link = link;
                // Appends to the list made by the parameterless constructor, so the bounds of
                // BoundedList still apply to the supplied bytes.
                this.ToSend.AddRange(toSend);
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TransmitVendorOamPduRequest"/> class.
            /// </summary>
            /// <param name="link">Target link</param>
            /// <param name="toSend">Frame contents</param>
            public TransmitVendorOamPduRequest(MacAddress link, params Byte[] toSend)
                : this()
            {
                // Goes through the setter, so a null link throws ArgumentNullException.
                this.Link = link;
                // A params call with no bytes passes an empty array, which leaves ToSend empty.
                this.ToSend.AddRange(toSend);
            }

            /// <summary>
            /// Target link
            /// </summary>
            public MacAddress Link
            {
                get { return this.link; }
                set
                {
                    // The equality check comes first, so assigning an equal value raises no change
                    // notification.
                    if (value == this.Link)
                        return;
                    // Null is rejected, so Pack, Equals and Clone can always use Link without a
                    // null check.
                    if (value == null)
                        throw new ArgumentNullException();
                    this.link = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
                }
            }

            /// <summary>
            /// Frame contents
            /// </summary>
            public BoundedList<Byte> ToSend
            {
                get { return this.toSend; }
                set
                {
                    // This check is by reference only. A different list with the same bytes still
                    // replaces the old one and raises PropertyChanged.
                    if (object.ReferenceEquals(value, this.ToSend))
                        return;
                    if (object.ReferenceEquals(value, null))
                        throw new ArgumentNullException();
                    // A replacement must keep the same minimum and maximum entry counts, so bounds
                    // are never loosened by swapping the list.
                    if (value.MinimumEntries != this.toSend.MinimumEntries ||
                        value.MaximumEntries != this.toSend.MaximumEntries)
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    this.toSend = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
                }
            }

    #region IMessagePart Members

            /// <summary>
            /// Explicit interface member. Its value must match the 74 in the response and in the
            /// descriptor so the framework pairs them.
            /// </summary>
            UInt16 IMessagePart.MessageID
            {
                get { return 74; }
            }

    #endregion

            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method does not throw non-fatal exceptions, nor does it throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult TrySend(OltCommunication olt)
            {
                // The reply is read into a new, empty response. SendResult then checks that it
                // echoes the same link.
                return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse()));
            }
    
            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method throws non-fatal exceptions, and may throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="MessageFramework.ChildRequestFailedException{T}"><paramref name="T"/> is not <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult Send(OltCommunication olt)
            {
                // Send is TrySend followed by rethrowing any errors that the result recorded.
                var result = TrySend(olt);
                result.ThrowErrorExceptions();
                return result;
            }

            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method does not throw non-fatal exceptions, nor does it throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeout">The length of time to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeout" /> evaluates to less than <see cref="TimeSpan.Zero"/>.</exception>
            public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
            {
                // The timeout is passed straight to OltCommunication.Send. A negative timeout is
                // rejected there, as the documented exception says.
                return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeout));
            }
    
            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method throws non-fatal exceptions, and may throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeout">The length of time to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeout" /> evaluates to less than <see cref="TimeSpan.Zero"/>.</exception>
            /// <exception cref="MessageFramework.ChildRequestFailedException{T}"><paramref name="T"/> is not <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
            {
                var result = TrySend(olt, timeout);
                result.ThrowErrorExceptions();
                return result;
            }

            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method does not throw non-fatal exceptions, nor does it throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeoutMs">The number of milliseconds to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeoutMs" /> is less than 0.</exception>
            public SendResult TrySend(OltCommunication olt, int timeoutMs)
            {
                // Milliseconds overload. Its range rule is the same as the TimeSpan overload's.
                return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeoutMs));
            }
    
            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method throws non-fatal exceptions, and may throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeoutMs">The number of milliseconds to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeoutMs" /> is less than 0.</exception>
            /// <exception cref="MessageFramework.ChildRequestFailedException{T}"><paramref name="T"/> is not <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult Send(OltCommunication olt, int timeoutMs)
            {
                var result = TrySend(olt, timeoutMs);
                result.ThrowErrorExceptions();
                return result;
            }


            /// <summary>
            /// Contains the response from the Send() method.
            /// </summary>
            public class SendResult : SendMessageResponse
            {
                /// <summary>
                /// Wraps the raw framework result and retypes Request and Response for this message
                /// pair.
                /// </summary>
                internal SendResult(SendMessageResponse result)
                    : base(result)
                {
                    // Link is the ID field. A successful reply addressed to a different link
                    // raises IDFieldMismatchException here, so it is never returned as a match.
                    // Failed sends skip the check because Response may be null.
                    if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }

                /// <summary>
                /// The sent request
                /// </summary>
                public new TransmitVendorOamPduRequest Request
                {
                    // This cast holds because TrySend always passes this request to the framework.
                    get { return (TransmitVendorOamPduRequest)base.Request; }
                }

                /// <summary>
                /// The reply from the OLT
                /// </summary>
                /// <remarks>Will only be non-<see langword="null" /> (<see langword="Nothing" /> in Visual Basic) if 
                /// <see cref="P:SendMessageResponse.IsSuccess" /> evaluates to <see langword="true" />.</remarks>
                public new TransmitVendorOamPduResponse Response
                {
                    // Null unless IsSuccess is true, so callers check IsSuccess before reading it.
                    get { return (TransmitVendorOamPduResponse)base.Response; }
                }
            }


    #region IEquatable<TransmitVendorOamPduRequest> Members

            /// <summary>
            /// Returns true if all fields in the supplied instance equals that of this instance
            /// </summary>
            /// <param name="other"><see cref="TransmitVendorOamPduRequest" /> to compare to</param>
            /// <returns><see langword="true" /> if all fields equal, <see langword="false" /> if they do not</returns>
            public bool Equals(TransmitVendorOamPduRequest other)
            {
                // Null gives false rather than an exception.
                if (ReferenceEquals(other, null))
                    return false;

                // ToSend is compared by its entries, not by reference, so two requests carrying
                // the same frame bytes are equal.
                return this.Link.Equals(other.Link) && this.ToSend.EntriesEqual(other.ToSend);
            }

    #endregion

    #region IBytePackable Members

            /// <summary>
            /// Writes an object to the supplied <see cref="BinaryWriter" />
            /// </summary>
            /// <param name="writer">Object to write self to</param>
            public override void Pack(BinaryWriter writer)
            {
        // Link goes first because Unpack reads it first and treats every remaining byte as frame
        // data.
        this.Link.Pack(writer);
        // Bytes are written raw with no count, so the receiver can only find the end of the frame
        // from the end of the buffer.
        for(int i = 0; i < this.ToSend.Count; i++)
            writer.Write(this.ToSend[i]);

            }
    
            /// <summary>
            /// Reads an object from the supplied <see cref="BinaryReader" />
            /// </summary>
            /// <param name="reader">Object to read self from</param>
            public override void Unpack(BinaryReader reader)
            {
        // Each field is unpacked in its own try, so a failure names the field that was being read
        // in MessageUnpackException.
        try
        {
            this.Link.Unpack(reader);
        }
        catch (Exception)
        {
            // The original exception is replaced, so only the field name reaches the caller.
            throw new MessageUnpackException("Link");
        }

        try
        {
            // The list is cleared first, so unpacking into a reused instance does not add bytes to
            // the old contents.
            this.ToSend.Clear();
            // Reads until the end of the stream. This needs a stream whose length marks the end of
            // this message, and any trailing bytes become part of the frame.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var item = reader.ReadByte();
                // Adding past the list's maximum entries would throw here, and that is reported as
                // a ToSend unpack failure.
                this.ToSend.Add(item);
            }
        }
        catch (Exception)
        {
            throw new MessageUnpackException("ToSend");
        }

            }

    #endregion

    #region IHasByteLength Members

            /// <summary>
            /// Returns the number of bytes necessary to represent the implementing object
            /// </summary>
            /// <returns>The minimum number of bytes necessary to represent the implementing object</returns>
            public virtual int GetByteLength()
            {
        int bytes = 0;
        // Six bytes for the link address, which is the size of a MAC address.
        bytes += 6;
        // One byte per frame byte, because there is no length field. For example, a 10-byte frame
        // gives 6 + 10 = 16.
        bytes += this.ToSend.Count;
        return bytes;

            }

    #endregion

    #region ICloneable<TransmitVendorOamPduRequest> Members

            /// <summary>
            /// Creates a shallow copy of this instance
            /// </summary>
            /// <returns>A new <see cref="TransmitVendorOamPduRequest"/> with the values of this instance</returns>
            public TransmitVendorOamPduRequest Clone()
            {
                // Starts from a fresh instance, so the ToSend setter's bounds check compares
                // against a default list.
                TransmitVendorOamPduRequest tmp = new TransmitVendorOamPduRequest();
                // The link and the frame list are cloned rather than shared, so editing the copy
                // does not change this instance.
                tmp.Link = this.Link.Clone();
                // The clone keeps the same entry bounds, so it passes the setter's bounds check.
                tmp.ToSend = this.ToSend.Clone();
                return tmp;
            }

    #endregion


            #region ICloneable Members

            /// <summary>
            /// The untyped ICloneable version gives the same result as the typed Clone.
            /// </summary>
            object ICloneable.Clone()
            {
                return this.Clone();
            }

            #endregion
    }
    /// <summary>
    /// Response half of message 74. It has the same layout as the request: a 6-byte link followed
    /// by the frame bytes up to the end of the message.
    /// </summary>
    public class TransmitVendorOamPduResponse : PackableNotifyBase, IMessageResponse,
        ICloneable, IEquatable<TransmitVendorOamPduResponse>
    {
            private MacAddress link;
            private BoundedList<byte> toSend;

            /// <summary>
            /// Initializes a new instance of the <see cref="TransmitVendorOamPduResponse"/> class.
            /// </summary>
            public TransmitVendorOamPduResponse()
            {
                // Both fields are created here, so the setters can compare against them and the
                // reply can be unpacked into a fresh instance.
                this.link = new MacAddress();
                this.toSend = new BoundedList<Byte>();
            }

            /// <summary>
            /// Target link
            /// </summary>
            public MacAddress Link
            {
                get { return this.link; }
                set
                {
                    // Assigning an equal link raises no notification.
                    if (value == this.Link)
                        return;
                    // Null is rejected, so the ID check in SendResult never sees a null link.
                    if (value == null)
                        throw new ArgumentNullException();
                    this.link = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
                }
            }

            /// <summary>
            /// Frame contents
            /// </summary>
            public BoundedList<Byte> ToSend
            {
                get { return this.toSend; }
                set
                {
                    // Reference comparison only. An equal but separate list still replaces the old
                    // one.
                    if (object.ReferenceEquals(value, this.ToSend))
                        return;
                    if (object.ReferenceEquals(value, null))
                        throw new ArgumentNullException();
                    // A replacement list must have the same entry bounds as the current one.
                    if (value.MinimumEntries != this.toSend.MinimumEntries ||
                        value.MaximumEntries != this.toSend.MaximumEntries)
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    this.toSend = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
                }
            }

    #region IMessagePart Members

            /// <summary>
            /// Must stay 74 to match the request and the descriptor.
            /// </summary>
            UInt16 IMessagePart.MessageID
            {
                get { return 74; }
            }

    #endregion


    #region IEquatable<TransmitVendorOamPduResponse> Members

            /// <summary>
            /// Returns true if all fields in the supplied instance equals that of this instance
            /// </summary>
            /// <param name="other"><see cref="TransmitVendorOamPduResponse" /> to compare to</param>
            /// <returns><see langword="true" /> if all fields equal, <see langword="false" /> if they do not</returns>
            public bool Equals(TransmitVendorOamPduResponse other)
            {
                if (ReferenceEquals(other, null))
                    return false;

                // The link is compared by value and the frame by its entries.
                return this.Link.Equals(other.Link) && this.ToSend.EntriesEqual(other.ToSend);
            }

    #endregion

    #region IBytePackable Members

            /// <summary>
            /// Writes an object to the supplied <see cref="BinaryWriter" />
            /// </summary>
            /// <param name="writer">Object to write self to</param>
            public override void Pack(BinaryWriter writer)
            {
        // Written in the same order Unpack reads: the link first, then the raw frame bytes.
        this.Link.Pack(writer);
        for(int i = 0; i < this.ToSend.Count; i++)
            writer.Write(this.ToSend[i]);

            }
    
            /// <summary>
            /// Reads an object from the supplied <see cref="BinaryReader" />
            /// </summary>
            /// <param name="reader">Object to read self from</param>
            public override void Unpack(BinaryReader reader)
            {
        // Each field is wrapped separately, so the unpack error names the failing field.
        try
        {
            this.Link.Unpack(reader);
        }
        catch (Exception)
        {
            throw new MessageUnpackException("Link");
        }

        try
        {
            // Cleared before reading, so reusing a response instance does not keep old bytes.
            this.ToSend.Clear();
            // Every byte after the link, up to the end of the stream, is taken as frame content.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var item = reader.ReadByte();
                this.ToSend.Add(item);
            }
        }
        catch (Exception)
        {
            throw new MessageUnpackException("ToSend");
        }

            }

    #endregion

    #region IHasByteLength Members

            /// <summary>
            /// Returns the number of bytes necessary to represent the implementing object
            /// </summary>
            /// <returns>The minimum number of bytes necessary to represent the implementing object</returns>
            public virtual int GetByteLength()
            {
        int bytes = 0;
        // Six bytes for the link address.
        bytes += 6;
        // The frame bytes are counted with no length field. For example, a 4-byte frame gives 6 +
        // 4 = 10.
        bytes += this.ToSend.Count;
        return bytes;

            }

    #endregion

    #region ICloneable<TransmitVendorOamPduResponse> Members

            /// <summary>
            /// Creates a shallow copy of this instance
            /// </summary>
            /// <returns>A new <see cref="TransmitVendorOamPduResponse"/> with the values of this instance</returns>
            public TransmitVendorOamPduResponse Clone()
            {
                TransmitVendorOamPduResponse tmp = new TransmitVendorOamPduResponse();
                // The link and frame are copied, so the clone does not share mutable state with
                // this instance.
                tmp.Link = this.Link.Clone();
                tmp.ToSend = this.ToSend.Clone();
                return tmp;
            }

    #endregion


            #region ICloneable Members

            object ICloneable.Clone()
            {
                return this.Clone();
            }

            #endregion
    }
    /// <summary>
    /// Registers message 74 under its name and display text in the OltLowLevel category, and links
    /// the request and response types.
    /// </summary>
    internal class TransmitVendorOamPduDescriptor : MessageDescriptor
    {
        public TransmitVendorOamPduDescriptor()
            : base(typeof(TransmitVendorOamPduRequest),
                   typeof(TransmitVendorOamPduResponse),
                   74,
                   "TransmitVendorOamPdu",
                   "Transmit Vendor OAM PDU",
                   "Send vendor OAM pdu",
                   Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// No request converters are registered for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]{
            }; }
        }

        /// <summary>
        /// No response converters are registered for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{
            }; }
        }

        /// <summary>
        /// The one Link descriptor is shared by request and response. ToSend has a separate
        /// descriptor for each, because each is bound to one parent type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(),
                new TransmitVendorOamPdu_Request_ToSendFieldDescriptor(),
                new TransmitVendorOamPdu_Response_ToSendFieldDescriptor()
            };
        }

        /// <summary>
        /// Link is the only ID field, which matches the check done in SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(),
                new TransmitVendorOamPdu_Request_ToSendFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(),
                new TransmitVendorOamPdu_Response_ToSendFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// Link descriptor that reads and writes both message types, so the ID field can be matched
    /// across request and response.
    /// </summary>
    internal class TransmitVendorOamPdu_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, TransmitVendorOamPduRequest, TransmitVendorOamPduResponse>
    {
        public TransmitVendorOamPdu_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Target link")
        {
        }

        public override MacAddress GetValue(TransmitVendorOamPduRequest parent)
        {
            return parent.Link;
        }

        public override void SetValue(TransmitVendorOamPduRequest parent, MacAddress value)
        {
            // Goes through the property setter, so a null value throws.
            parent.Link = value;
        }

        public override MacAddress GetValue(TransmitVendorOamPduResponse parent)
        {
            return parent.Link;
        }

        public override void SetValue(TransmitVendorOamPduResponse parent, MacAddress value)
        {
            parent.Link = value;
        }
    }
    /// <summary>
    /// Frame field of the request, shown as a list of bytes.
    /// </summary>
    internal class TransmitVendorOamPdu_Request_ToSendFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TransmitVendorOamPduRequest>
    {
        public TransmitVendorOamPdu_Request_ToSendFieldDescriptor()
            : base("ToSend", "To Send", "Frame contents")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.List;
            }
        }

        /// <summary>
        /// All four list settings are null here, so no extra list limits are set at this level.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(null, null, null, null);
        }

        public override BoundedList<Byte> GetValue(TransmitVendorOamPduRequest parent)
        {
            return parent.ToSend;
        }

        public override void SetValue(TransmitVendorOamPduRequest parent, BoundedList<Byte> value)
        {
            // A list with different entry bounds throws ArgumentException in the property setter.
            parent.ToSend = value;
        }
    }

    /// <summary>
    /// Frame field of the response. It mirrors the request descriptor but binds to the response
    /// type.
    /// </summary>
    internal class TransmitVendorOamPdu_Response_ToSendFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TransmitVendorOamPduResponse>
    {
        public TransmitVendorOamPdu_Response_ToSendFieldDescriptor()
            : base("ToSend", "To Send", "Frame contents")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.List;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(null, null, null, null);
        }

        public override BoundedList<Byte> GetValue(TransmitVendorOamPduResponse parent)
        {
            return parent.ToSend;
        }

        public override void SetValue(TransmitVendorOamPduResponse parent, BoundedList<Byte> value)
        {
            // The response setter applies the same null and bounds checks.
            parent.ToSend = value;
        }
    }
}
