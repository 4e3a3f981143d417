using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.Generic;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{

    /// <summary>
    /// A collection of the response &amp; shared portions of Get ONU NVS Scratchpad
    /// </summary>
    public partial class GetOnuNvsScratchpadResponseBase : PackableNotifyBase, IEquatable<GetOnuNvsScratchpadResponseBase>
    {
        /// <summary>
        /// Packed as 6 bytes, per GetByteLength.
        /// </summary>
        MacAddress onu;

        /// <summary>
        /// Created with BoundedList's default entry bounds. The Data setter only accepts lists with
        /// these same bounds.
        /// </summary>
        BoundedList<byte> data;


        /// <summary>
        /// Initializes a new instance of the GetOnuNvsScratchpadResponseBase class.
        /// </summary>
        public GetOnuNvsScratchpadResponseBase()
        {
            // Fields are set directly, so construction raises no PropertyChanged. Onu and Data are
            // never null afterwards.
            this.onu = new MacAddress();
            this.data = new BoundedList<byte>();
        }

        /// <summary>
        /// Initializes a new instance of the GetOnuNvsScratchpadResponseBase class.
        /// </summary>
        /// <param name="onu">
        /// A MAC address of the remote ONU.
        /// </param>
        /// <param name="data">
        /// The NVS scratchpad of the remote ONU.
        /// </param>
        public GetOnuNvsScratchpadResponseBase ( MacAddress onu, IEnumerable<byte> data) : this()
        {
            this.Onu = onu;
            // Appends into the existing list rather than replacing it, so the list keeps its entry
            // bounds.
            this.Data.AddRange ( data);
        }

        /// <summary>
        /// Initializes a new instance of the GetOnuNvsScratchpadResponseBase class.
        /// </summary>
        /// <param name="onu">
        /// A MAC address of the remote ONU.
        /// </param>
        /// <param name="data">
        /// The NVS scratchpad of the remote ONU.
        /// </param>
        public GetOnuNvsScratchpadResponseBase ( MacAddress onu, params byte[] data) : this()
        {
            this.Onu = onu;
            // Same as the IEnumerable overload, for bytes passed inline.
            this.Data.AddRange (  data);
        }

        #region Properties

        /// <summary>
        /// A MAC address of the remote ONU.
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // Null is rejected after the same-value check. Onu can then never be null, and
                // Pack, Equals and Clone call into it without checks.
                if (value == this.Onu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// The NVS scratchpad of the remote ONU.
        /// </summary>
        public BoundedList<byte> Data
        {
            get
            {
                return this.data;
            }
            set
            {
                // A replacement list must have the same minimum and maximum entry counts. Swapping
                // the list therefore cannot change the scratchpad's size limits. Assigning the
                // current instance does nothing.
                if (value == this.Data)
                    return;
                if( value == null)
                    throw new ArgumentNullException();
                if( value.MinimumEntries != this.data.MinimumEntries || value.MaximumEntries != this.data.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.data = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }


        #endregion

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(GetOnuNvsScratchpadResponseBase other)
        {
            if (other == null)
                return false;
            // Data is compared entry by entry, not by list reference.
            return this.Onu.Equals(other.Onu)
                        && this.Data.EntriesEqual ( other.Data);
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // The ONU is written first, then the data as raw bytes with no length prefix. Unpack
            // depends on the data running to the end of the stream.
            this.Onu.Pack (writer);
            for (int i = 0; i < this.Data.Count; i++)
                writer.Write (this.Data [i]);
        }




        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                    // A failure here is reported as an Onu error, before any data is read.
                    this.Onu.Unpack ( reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException ( "Onu");
            }
            try
            {
                // Cleared first, so unpacking into a reused object does not append to earlier
                // bytes.
                this.Data.Clear ();
                // No count is sent, so every byte left in the stream is taken as data. The stream
                // must hold exactly this message's body, or trailing bytes end up in Data.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Byte value = reader.ReadByte ();
                    this.Data.Add(value);
                }
            }
            catch (Exception)
            {
                // Any failure while reading or adding bytes is reported as a Data error.
                throw new MessageUnpackException ( "Data");
            }
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public virtual int GetByteLength ()
        {
            int result = 0;
            // 6 bytes for the MAC plus one per data byte. For example, 10 data bytes give 16.
            result += 6;
            result += this.Data.Count * 1;

            return result;
        }
    }

    /// <summary>
    /// A collection of the request &amp; shared portions of Get ONU NVS Scratchpad
    /// </summary>
    public partial class GetOnuNvsScratchpadRequestBase : PackableNotifyBase, IEquatable<GetOnuNvsScratchpadRequestBase>
    {
        MacAddress onu;


        /// <summary>
        /// Initializes a new instance of the GetOnuNvsScratchpadRequestBase class.
        /// </summary>
        public GetOnuNvsScratchpadRequestBase()
        {
            // Never null, so the Onu property, Pack and Equals can use it without checks.
            this.onu = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the GetOnuNvsScratchpadRequestBase class.
        /// </summary>
        /// <param name="onu">
        /// A MAC address of the remote ONU.
        /// </param>
        public GetOnuNvsScratchpadRequestBase ( MacAddress onu) : this()
        {
            this.Onu = onu;
        }

        #region Properties

        /// <summary>
        /// A MAC address of the remote ONU.
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                if (value == this.Onu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }


        #endregion

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(GetOnuNvsScratchpadRequestBase other)
        {
            if (other == null)
                return false;
            // The ONU is the only field, so it alone decides equality.
            return this.Onu.Equals(other.Onu)
                         ;
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the 6-byte MAC is written.
            this.Onu.Pack (writer);
        }




        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                    this.Onu.Unpack ( reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException ( "Onu");
            }
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public virtual int GetByteLength ()
        {
            int result = 0;
            // 6 bytes for the MAC, with nothing else in the body.
            result += 6;

            return result;
        }
    }

    /// <summary>
    /// A message to set the remote ONU NVS scratchpad.
    /// </summary>
    public partial class SetOnuNvsScratchpadRequest : GetOnuNvsScratchpadResponseBase, IMessageRequest, System.ICloneable, IEquatable<SetOnuNvsScratchpadRequest>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SetOnuNvsScratchpadRequest class.
        /// </summary>
        public SetOnuNvsScratchpadRequest() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetOnuNvsScratchpadRequest class.
        /// </summary>
        /// <param name="onu">
        /// A MAC address of the remote ONU.
        /// </param>
        /// <param name="data">
        /// The NVS scratchpad of the remote ONU.
        /// </param>
        public SetOnuNvsScratchpadRequest ( MacAddress onu, IEnumerable<byte> data) : this()
        {
            this.Onu = onu;
            // Appends into the list created by the base constructor, keeping its bounds.
            this.Data.AddRange ( data);
        }

        /// <summary>
        /// Initializes a new instance of the SetOnuNvsScratchpadRequest class.
        /// </summary>
        /// <param name="onu">
        /// A MAC address of the remote ONU.
        /// </param>
        /// <param name="data">
        /// The NVS scratchpad of the remote ONU.
        /// </param>
        public SetOnuNvsScratchpadRequest ( MacAddress onu, params byte[] data) : this()
        {
            this.Onu = onu;
            this.Data.AddRange ( data);
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Must equal the ID given to the descriptor, 0x130. The response reports the same
                // value.
                return 0x130;
            }
        }

        #endregion

        #region TrySend methods

        /// <summary>
        /// Attempts to send and receive a Set ONU NVS Scratchpad on a background thread.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <remarks>
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult TrySend( OltCommunication olt)
        {
            // A fresh empty response is handed to Send to be filled in. Errors stay in the result;
            // Send is the variant that raises them.
            return new SendResult ( olt.Send(this, new SetOnuNvsScratchpadResponse()));
        }

        /// <summary>
        /// Attempts to send and receive a Set ONU NVS Scratchpad on a background thread and throws if there are any errors.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <remarks>
        /// This routine throws TimeoutExceptions, NoResponseExceptions or ResponseErrorExceptions
        /// depending on the failure condition.
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult Send( OltCommunication olt)
        {
            SendResult result = TrySend (olt);
            // Raises any failure recorded in the result.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send and receive a Set ONU NVS Scratchpad on a background thread.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeout">A <see cref="TimeSpan"/> value that contains the amount of time to wait for the response.</param>
        /// <remarks>
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend(olt), but the TimeSpan limits the wait for the response.
            return new SendResult ( olt.Send(this, new SetOnuNvsScratchpadResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send and receive a Set ONU NVS Scratchpad on a background thread and throws if there are any errors.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeout">A <see cref="TimeSpan"/> value that contains the amount of time to wait for the response.</param>
        /// <remarks>
        /// This routine throws TimeoutExceptions, NoResponseExceptions or ResponseErrorExceptions
        /// depending on the failure condition.
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult Send( OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend (olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send and receive a Set ONU NVS Scratchpad on a background thread.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <remarks>
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult TrySend( OltCommunication olt, int timeoutMs)
        {
            // Same as TrySend(olt), with the limit given in milliseconds.
            return new SendResult ( olt.Send(this, new SetOnuNvsScratchpadResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send and receive a Set ONU NVS Scratchpad on a background thread and throws if there are any errors.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <remarks>
        /// This routine throws TimeoutExceptions, NoResponseExceptions or ResponseErrorExceptions
        /// depending on the failure condition.
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult Send( OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend (olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region Packing and equality

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(SetOnuNvsScratchpadRequest other)
        {
            if (other == null)
                return false;
            // No fields beyond the base, so equality is the ONU and data comparison.
            return base.Equals(other);
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public override int GetByteLength ()
        {
            // ONU plus data bytes, as computed in the base.
            int result = base.GetByteLength();
            return result;
        }

        #endregion

        #region SendResult class
        /// <summary>
        /// Contains the results of a call to Send() or TrySend().
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only for a successful exchange. A failed one has no reply ONU
                // to compare.
                if(this.IsSuccess)
                {
                    // A reply naming a different ONU throws from this constructor. TrySend then
                    // throws instead of returning a result.
                    if(!this.Request.Onu.Equals(this.Response.Onu))
                        throw new IDFieldMismatchException ( string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                }
            }

            /// <summary>
            /// Contains the request sent to the OLT.
            /// </summary>
            public new SetOnuNvsScratchpadRequest Request
            {
                get
                {
                    return (SetOnuNvsScratchpadRequest)base.Request;
                }
            }

            /// <summary>
            /// Contains the response sent to us from the OLT.
            /// </summary>
            public new SetOnuNvsScratchpadResponse Response
            {
                get
                {
                    return (SetOnuNvsScratchpadResponse)base.Response;
                }
            }
        }
        #endregion

        #region New Methods

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        new public SetOnuNvsScratchpadRequest Clone ()
        {
            SetOnuNvsScratchpadRequest result = new SetOnuNvsScratchpadRequest();
            // The MAC is cloned so the copy shares no mutable state with this request.
            result.Onu = this.Onu.Clone ();
            // The Data setter throws unless the clone keeps the same entry bounds as the new
            // request's list.
            result.Data = this.Data.Clone ();

            return result;
        }

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this request into a response message
        /// </summary>
        /// <returns>The heart of the converted message.  Will need to have the Frame Prefix added if transmitting on wire.</returns>
        public GetOnuNvsScratchpadResponse ToGetResponse ()
        {
            GetOnuNvsScratchpadResponse result = new GetOnuNvsScratchpadResponse();
            result.Onu = this.Onu.Clone ();
            // As in Clone, the data list is copied so the get response shares no state with this
            // request. The bounds must match the target list.
            result.Data = this.Data.Clone ();

            return result;
        }

        #endregion

    }

    /// <summary>
    /// The response to a request to set the remote ONU NVS scratchpad.
    /// </summary>
    public partial class SetOnuNvsScratchpadResponse : GetOnuNvsScratchpadRequestBase, IMessageResponse, System.ICloneable, IEquatable<SetOnuNvsScratchpadResponse>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SetOnuNvsScratchpadResponse class.
        /// </summary>
        public SetOnuNvsScratchpadResponse() : base()
        {
        }
        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Shares 0x130 with the request.
                return 0x130;
            }
        }

        #endregion

        #region Packing and equality

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(SetOnuNvsScratchpadResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public override int GetByteLength ()
        {
            // The body is just the 6-byte ONU MAC.
            int result = base.GetByteLength();
            return result;
        }

        #endregion

        #region New Methods

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        new public SetOnuNvsScratchpadResponse Clone ()
        {
            SetOnuNvsScratchpadResponse result = new SetOnuNvsScratchpadResponse();
            // The ONU is the only field, so cloning it is enough.
            result.Onu = this.Onu.Clone ();

            return result;
        }

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this response into a request message
        /// </summary>
        /// <returns>The heart of the converted message.  Will need to have the Frame Prefix added if transmitting on wire.</returns>
        public GetOnuNvsScratchpadRequest ToGetRequest ()
        {
            GetOnuNvsScratchpadRequest result = new GetOnuNvsScratchpadRequest();
            // The ONU is the only field the get request needs.
            result.Onu = this.Onu.Clone ();

            return result;
        }

        #endregion

    }
}
