/*
 * Defines message 27: a request that carries a logical link and a raw byte frame, and a response
 * that carries only a link. The request's Send and TrySend overloads pass the request and a fresh
 * response to OltCommunication.Send, optionally with a timeout. They wrap the outcome in
 * SendResult, which on success checks that the response link equals the request link. Send differs
 * from TrySend only in calling ThrowErrorExceptions on the result. On the wire the link comes
 * first and the frame bytes run to the end of the message with no length prefix. The descriptor
 * registers both types, with the link as the shared ID field and the frame as a field of the
 * request only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    //==========================================================================
    // Messages
    //==========================================================================
    #region Messages

    #region TransmitEapFrame
    /// <summary>
    /// Testing down the HOST stack, message request payload
    /// </summary>
    public class TransmitEapFrameRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TransmitEapFrameRequest>
    {
        // Field storage vars
        private LogLink link;
        /// <summary>
        /// The frame has no length field of its own; when unpacking, its size is whatever remains
        /// after the link.
        /// </summary>
        private BoundedList<byte> toSend;


        //----------------------------------------------------------------------
        // Constructors
        public TransmitEapFrameRequest()
        {
            this.link = new LogLink();
            // Both fields start non-null, so Pack, Equals and GetByteLength work on a new request;
            // an empty frame packs to the link alone.
            this.toSend = new BoundedList<byte>();
        }
        public TransmitEapFrameRequest(LogLink link, IEnumerable<byte> toSend)
            : this()
        {
            // Uses the setter, so a null link throws ArgumentNullException before any bytes are
            // added.
            this.Link = link;
            // Bytes are appended to the list made by the parameterless constructor, which keeps
            // its entry bounds.
            this.ToSend.AddRange(toSend);
        }
        public TransmitEapFrameRequest(LogLink link, params byte[] toSend)
            : this()
        {
            this.Link = link;
            this.ToSend.AddRange(toSend);
        }

        //----------------------------------------------------------------------
        // Fields
        public LogLink Link
        {
            get { return link; }
            set
            {
                // Assigning the current link again returns early without notification.
                if (value == this.Link) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        public BoundedList<byte> ToSend
        {
            get { return toSend; }
            set
            {
                if (value == this.ToSend) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must have the same minimum and maximum entry counts as the
                // current one.
                if ((value.MinimumEntries != toSend.MinimumEntries) || (value.MaximumEntries != toSend.MaximumEntries))
                { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

                this.toSend = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
            }
        }

        //----------------------------------------------------------------------
        // Message Base Info

        ushort IMessagePart.MessageID
        {
            // Request and response both report 27, and the descriptor registers the pair under the
            // same number.
            get { return 27; }
        }

        #region SendResult, TrySend, and Send
        public SendResult TrySend(OltCommunication olt)
        {
            // A new response object is passed on every call for OltCommunication.Send to fill. The
            // SendResult constructor can itself throw IDFieldMismatchException, so TrySend can
            // still throw.
            return new SendResult(
                olt.Send(this,
                new TransmitEapFrameResponse()));
        }
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // This is the only difference from TrySend: error outcomes recorded in the result are
            // turned into exceptions here.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The same as the TrySend above, except that the TimeSpan timeout is passed on to
            // OltCommunication.Send.
            return new SendResult(
                olt.Send(this,
                new TransmitEapFrameResponse(),
                timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Millisecond overload; the int is passed straight to OltCommunication.Send.
            return new SendResult(
                olt.Send(this,
                new TransmitEapFrameResponse(),
                timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        // SendResult
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The link check runs only when IsSuccess is true, so a failed send never raises a
                // mismatch; on success, a response link that differs from the request link throws
                // instead of returning a result.
                if (this.IsSuccess // Only check if the message was proper
                    && (!this.Request.Link.Equals(this.Response.Link)))
                { throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link)); }
            }
            // Get-only copy of properly typed request
            new public TransmitEapFrameRequest Request { get { return (TransmitEapFrameRequest)base.Request; } }

            // Get-only copy of properly typed response
            new public TransmitEapFrameResponse Response { get { return (TransmitEapFrameResponse)base.Response; } }
        }

        //----------------------------------------------------------------------
        // Comparison
        public bool Equals(TransmitEapFrameRequest other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // Link is compared by Equals and ToSend entry by entry, so two separate requests with
            // equal contents are equal.
            return (
                Link.Equals(other.Link)
                && this.ToSend.EntriesEqual(other.ToSend));
        }


        //----------------------------------------------------------------------
        // Packing / Unpacking
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            // The frame bytes follow the link, one byte per entry, with no count.
            for (int i = 0; i < ToSend.Count; i++) { writer.Write(ToSend[i]); }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Only a MessageUnpackException from the link is caught and rethrown as one naming
            // Link and carrying its FailurePath; other exception types from Link.Unpack pass
            // through unchanged.
            try { Link.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
            // Any failure while reading the frame, including one from the bounded list's Add,
            // becomes MessageUnpackException("ToSend") without the original exception.
            try
            {
                ToSend.Clear();
                // Everything after the link up to the end of the stream is the frame; an empty
                // remainder gives an empty frame.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte item = reader.ReadByte();
                    ToSend.Add(item);
                }
            }
            catch (Exception) { throw new MessageUnpackException("ToSend"); }
        }
        
        /// <summary>
        /// Get the relative length in bytes of this instance when packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Counts a fixed 10 bytes for the link; for example a 4-byte frame gives 10 + 4 = 14.
            length += 10;
            length += ToSend.Count;
            return length;
        }

        public TransmitEapFrameRequest Clone()
        {
            TransmitEapFrameRequest newMessage = new TransmitEapFrameRequest();
            newMessage.Link = this.Link.Clone();
            // Both fields are assigned their own Clone results through the setters, so the bounds
            // check in the ToSend setter applies to the cloned list.
            newMessage.ToSend = this.ToSend.Clone();
            return newMessage;
        }
        object ICloneable.Clone() { return this.Clone(); }
    }

    /// <summary>
    /// Testing down the HOST stack, message response payload
    /// </summary>
    public class TransmitEapFrameResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TransmitEapFrameResponse>
    {
        // Field storage vars
        private LogLink link;


        //----------------------------------------------------------------------
        // Constructors
        public TransmitEapFrameResponse()
        {
            // The link starts non-null, so Pack and Equals work on a response before it is filled.
            this.link = new LogLink();
        }

        //----------------------------------------------------------------------
        // Fields
        public LogLink Link
        {
            get { return link; }
            set
            {
                if (value == this.Link) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        //----------------------------------------------------------------------
        // Message Base Info

        ushort IMessagePart.MessageID
        {
            // Matches the request's ID, so both halves of the exchange identify as the same
            // message.
            get { return 27; }
        }

        //----------------------------------------------------------------------
        // Comparison
        public bool Equals(TransmitEapFrameResponse other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            return (
                Link.Equals(other.Link));
        }


        //----------------------------------------------------------------------
        // Packing / Unpacking
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The response body is only the link; no bytes after it are read here.
            try { Link.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
        }
        
        /// <summary>
        /// Get the relative length in bytes of this instance when packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // A fixed 10 bytes for the link, which is the whole response body.
            length += 10;
            return length;
        }

        public TransmitEapFrameResponse Clone()
        {
            TransmitEapFrameResponse newMessage = new TransmitEapFrameResponse();
            newMessage.Link = this.Link.Clone();
            return newMessage;
        }
        object ICloneable.Clone() { return this.Clone(); }
    }

    #region TransmitEapFrameDescriptor
    /// <summary>
    /// TransmitEapFrame message descriptor
    /// </summary>
    internal class TransmitEapFrameDescriptor : MessageDescriptor
    {
        public TransmitEapFrameDescriptor()
            : base(typeof(TransmitEapFrameRequest), typeof(TransmitEapFrameResponse),
                    27, "TransmitEapFrame", "Transmit EAP Frame", "Transmits an EAP frame to the OLT",
                    Categories.Security) { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No converters are registered for either direction.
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

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Link appears in the request list, the response list and the ID list; ToSend appears
            // only on the request side.
            return new IFieldDescriptor[]
                {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor(),
                    new TransmitEapFrame_Request_ToSendFieldDescriptor(),
                };
        }
        /// <summary>
        /// The ID set holds only Link, the field that SendResult compares between request and
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor(),
                };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor(),
                    new TransmitEapFrame_Request_ToSendFieldDescriptor(),
                };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor(),
                };
        }
    }

    #region  TransmitEapFrame Descriptors
    #region TransmitEapFrame_IDField_LinkFieldDescriptor
    internal class TransmitEapFrame_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, TransmitEapFrameRequest, TransmitEapFrameResponse>
    {
        public TransmitEapFrame_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Target link") { }

        /// <summary>
        /// One descriptor serves both message types, reading and writing each message's own Link
        /// through its setter, so null is rejected on either side.
        /// </summary>
        public override LogLink GetValue(TransmitEapFrameRequest parent) { return parent.Link; }
        public override void SetValue(TransmitEapFrameRequest parent, LogLink value) { parent.Link = value; }
        public override LogLink GetValue(TransmitEapFrameResponse parent) { return parent.Link; }
        public override void SetValue(TransmitEapFrameResponse parent, LogLink value) { parent.Link = value; }
    }
    #endregion
    #region TransmitEapFrame_Request_ToSendFieldDescriptor
    internal class TransmitEapFrame_Request_ToSendFieldDescriptor : FieldDescriptor<BoundedList<byte>, TransmitEapFrameRequest>
    {
        public TransmitEapFrame_Request_ToSendFieldDescriptor()
            : base("ToSend", "To Send", "Frame contents") { }

        /// <summary>
        /// ToSend is displayed as a list field.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.List; } }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null);
        }

        public override BoundedList<byte> GetValue(TransmitEapFrameRequest parent)
        {
            return parent.ToSend;
        }

        public override void SetValue(TransmitEapFrameRequest parent, BoundedList<byte> value)
        {
            // Goes through the ToSend setter, so a null list or one with different entry bounds
            // throws.
            parent.ToSend = value;
        }
    }
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion

    //==========================================================================
    // Custom Types
    //==========================================================================
    #region Structures
    #endregion
}
