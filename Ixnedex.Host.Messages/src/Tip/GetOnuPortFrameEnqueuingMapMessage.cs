using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Contains the base fields for the response of the
    /// <see cref="Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMapRequest"/>
    /// message.
    /// </summary>
    public class GetOnuPortFrameEnqueuingMapResponseBase :
        PackableNotifyBase,
        IEquatable<GetOnuPortFrameEnqueuingMapResponseBase>
    {
        #region Interfaces / Inheritance
        
        #region IEquatable<GetOnuPortFrameEnqueuingMapResponseBase> Members

        /// <inheritdoc />
        public bool Equals(GetOnuPortFrameEnqueuingMapResponseBase other)
        {
            // A null other is unequal; OnuPort is the only id field, so it is compared first and a
            // mismatch short-circuits the rest.
            if (other == null)
                return false;

            // Do the id fields match?
            if (!this.OnuPort.Equals(other.OnuPort))
                return false;

            // Compare the byte fields
            if ((!this.DefaultPri.Equals(other.DefaultPri)) ||
                (!this.Reserved.Equals(other.Reserved)))
                return false;

            // Compare tables field
            return this.Tables.EntriesEqual(other.Tables);

        }

        #endregion


        #region IBytePackable Members

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // Pack the single value fields
            this.OnuPort.Pack(writer);
            // Field order on the wire is OnuPort, DefaultPri, Reserved, count, then entries;
            // Unpack reads in the same order, so both must change together.
            writer.Write(this.DefaultPri);
            writer.Write(this.Reserved);
            // Write out the entries count for the 'Tables' collection
            writer.Write(this.TablesCount);
            // Pack the 'Tables' list entries
            for (int i = 0; i < this.Tables.Count; i++)
                this.Tables[i].Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            // Unpack the single values fields
            try
            {
                // Each field is read in its own try block so the thrown MessageUnpackException
                // names the field that ran out of data or failed to parse.
                this.OnuPort.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("OnuPort");
            }
            try
            {
                // ReadByte throws EndOfStreamException on a short buffer, which becomes a failure
                // naming DefaultPri.
                this.DefaultPri = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("DefaultPri");
            }
            try
            {
                this.Reserved = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            // Read the number of elements for the 'Tables' list
            Byte tablesCount = 0;
            try
            {
                tablesCount = reader.ReadByte();
            }
            catch(Exception)
            {
                // The count carries its own failure name even though it has no settable property,
                // matching TablesCount on the packing side.
                throw new MessageUnpackException("TablesCount");
            }
            // Read in the 'Tables' list entries
            try
            {
                // Reset the list
                this.Tables.Clear();
                // Read in the list entries
                while (this.Tables.Count < tablesCount)
                {
                    // A fresh entry per iteration so each list element is a separate object rather
                    // than one instance reused.
                    var newTable = new OnuPortPriMapping();
                    newTable.Unpack(reader);
                    this.Tables.Add(newTable);
                }
            }
            catch(MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught here, so its FailurePath is kept beneath
                // "Tables"; other exception types from Add or Unpack pass through unwrapped.
                throw new MessageUnpackException("Tables", ex.FailurePath);
            }
        }

        #endregion


        #region IByteLengthable Members

        /// <summary>Calculates and returns the value for the field/value's size in bytes.</summary>
        /// <returns>The size of the field/value when packed as an array of
        /// bytes.</returns>
        public virtual int GetByteLength()
        {
            // Fixed part is 11 bytes: 8 for OnuPort, 1 each for DefaultPri, Reserved and the
            // count. With two 3-byte entries the total would be 17.
            int size = 0;

            // Add in the onuPort field's size
            size += 8;
            // Add in the defaultPri field's size
            size += 1;
            // Add in the reserved field's size
            size += 1;
            // Add in the tablesCount field's size
            size += 1;

            // Add in the 'Tables' list entries
            for (int i = 0; i < this.Tables.Count; i++)
                size += this.Tables[i].GetByteLength();

            return size;
        }
        #endregion
        #endregion
        
        #region Members
        private PortLabel onuPort;
        private byte defaultPri;
        private byte reserved;
        private BoundedList<global::Ixnedex.Host.Messages.Tip.Structures.OnuPortPriMapping> tables;
        #endregion
        
        #region Properties
        /// <value>
        /// The <c>onuPort</c> property represents the onuPort of the ONU.
        /// <para>Minimum ONU Port, Maximum ONU Port</para>
        /// </value>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                // Assigning the current reference does nothing and raises no change event.
                if (value == this.OnuPort)
                    return;

                // The equality check runs before this one, so null is rejected here only when the
                // current value is not null.
                if (value == null)
                    throw new ArgumentNullException();

                this.onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }
        /// <value>
        /// The <c>defaultPri</c> property represents the defaultPri of the ONU.
        /// <para>Minimum Default Priority, Maximum Default Priority</para>
        /// </value>
        public byte DefaultPri
        {
            get
            {
                return this.defaultPri;
            }
            set
            {
                if (value == this.DefaultPri)
                    return;
                
                this.defaultPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultPri"));
            }
        }
        /// <value>
        /// The <c>reserved</c> property represents the reserved of the ONU.
        /// </value>
        public byte Reserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                if (value == this.Reserved)
                    return;
                
                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        /// <summary>
        /// Gets the value of the <c>tablesCount</c> field.
        /// </summary>
        /// <seealso cref="Tables"/>
        /// <value>The quantity of entries in the <see cref="Tables"/> field.</value>
        public byte TablesCount
        {
            // Truncated to a byte for packing; a list of 256 entries would pack a count of 0 while
            // still writing every entry.
            get { return (byte)this.tables.Count; }
        }
        /// <value>
        /// The <c>tables</c> property represents the tables of the ONU.
        /// <para>Minimum Tables, Maximum Tables</para>
        /// </value>
        public BoundedList<global::Ixnedex.Host.Messages.Tip.Structures.OnuPortPriMapping> Tables
        {
            get
            {
                return this.tables;
            }
            set
            {
                if (value == this.Tables)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the same entry bounds as the one created in the
                // constructor, so the limits cannot be widened by swapping lists.
                if ((value.MinimumEntries != this.tables.MinimumEntries) ||
                    (value.MaximumEntries != this.tables.MaximumEntries))
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.tables = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>Creates an empty instance.</summary>
        public GetOnuPortFrameEnqueuingMapResponseBase()
        {
            // Every field starts non-null so Pack, Equals and GetByteLength work on an instance
            // that was never filled in.
            this.onuPort = new PortLabel();
            this.defaultPri = 0;
            this.reserved = 0;
            this.tables = new BoundedList<global::Ixnedex.Host.Messages.Tip.Structures.OnuPortPriMapping>();
        }

        /// <summary>Creates a base instance.</summary>
        public GetOnuPortFrameEnqueuingMapResponseBase(PortLabel onuPort, byte defaultPri, byte reserved, IEnumerable<global::Ixnedex.Host.Messages.Tip.Structures.OnuPortPriMapping> tables) :
            this()
        {
            // Goes through the property setters, so a null onuPort throws ArgumentNullException
            // and a change event is raised for each field that differs.
            this.OnuPort = onuPort;
            this.DefaultPri = defaultPri;
            this.Reserved = reserved;
            // Entries are appended to the list made by this(), so its bounds apply to them.
            this.Tables.AddRange(tables);
        }

        /// <summary>Creates a base instance.</summary>
        public GetOnuPortFrameEnqueuingMapResponseBase(PortLabel onuPort, byte defaultPri, byte reserved, params global::Ixnedex.Host.Messages.Tip.Structures.OnuPortPriMapping[] tables) :
            this()
        {
            this.OnuPort = onuPort;
            this.DefaultPri = defaultPri;
            this.Reserved = reserved;
            this.Tables.AddRange(tables);
        }
        #endregion
    }

    /// <summary>
    /// A message with a request to program an ONU port's frame enqueuing map
    /// settings on the OLT.
    /// </summary>
    public class SetOnuPortFrameEnqueuingMapRequest :
        GetOnuPortFrameEnqueuingMapResponseBase,
        IMessageRequest,
        ICloneable,
        IEquatable<SetOnuPortFrameEnqueuingMapRequest>
    {
        #region Response message
        /// <summary>
        /// A specialized <see cref="SendMessageResponse"/> type allowing easier access to
        /// the strongly-typed request and response messages.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// A successful reply whose OnuPort differs from the request's is rejected here, before
            /// the caller sees the result.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess)
                {
                    // Only the id field is checked; a reply only carries OnuPort, so there is
                    // nothing else to match.
                    if (!this.Request.OnuPort.Equals(this.Response.OnuPort))
                        throw new IDFieldMismatchException(
                                String.Format(
                                        "ID field mismatch! OnuPort value was {0}, is now {1}",
                                        Request.OnuPort, Response.OnuPort
                                    )
                                );
                }
            }

            /// <value>The original strongly-typed request.</value>
            public new SetOnuPortFrameEnqueuingMapRequest Request
            {
                get
                {
                    return (SetOnuPortFrameEnqueuingMapRequest)base.Request;
                }
            }

            /// <value>The response from the OLT, or <b>null</b> if the message failed to send.</value>
            public new SetOnuPortFrameEnqueuingMapResponse Response
            {
                get
                {
                    return (SetOnuPortFrameEnqueuingMapResponse)base.Response;
                }
            }
        }
        #endregion

        #region IMessageRequest (sending) members
        #region IMessagePart Members

        /// <summary>The identification number of this message type (198).</summary>
        ushort IMessagePart.MessageID
        {
            // Same number as SetOnuPortFrameEnqueuingMapResponse and the descriptor; all three
            // must agree for replies to be paired with this request.
            get { return 198; }
        }

        #endregion

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is passed in for the channel to fill; TrySend does not
            // throw for timeouts or transport failures, it reports them in the result.
            return new SendResult(
                    olt.Send(this, new SetOnuPortFrameEnqueuingMapResponse())
                );
        }

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// <para><b>Exceptions:</b></para>
        /// <list>
        /// <item><description><see cref="IDFieldMismatchException"/> - if the response was identified properly
        /// but contained different id field values.</description></item>
        /// <item><description><see cref="MessageSendTimeout"/> - if the response timed out.</description></item>
        /// <item><description><see cref="MessageSendTransportFailure"/> - if an error occurred that prevented
        /// the request from being sent, or response received.</description></item>
        /// </list>
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult rslt = TrySend(olt);
            // Turns a failed result into the exceptions listed above; the mismatch check has
            // already run in the SendResult constructor.
            rslt.ThrowErrorExceptions();
            return rslt;
        }


        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeout">The amount of time to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                    olt.Send(this, new SetOnuPortFrameEnqueuingMapResponse(), timeout)
                );
        }

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// <para><b>Exceptions:</b></para>
        /// <list>
        /// <item><description><see cref="IDFieldMismatchException"/> - if the response was identified properly
        /// but contained different id field values.</description></item>
        /// <item><description><see cref="MessageSendTimeout"/> - if the response timed out.</description></item>
        /// <item><description><see cref="MessageSendTransportFailure"/> - if an error occurred that prevented
        /// the request from being sent, or response received.</description></item>
        /// </list>
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeout">The amount of time to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult rslt = TrySend(olt, timeout);
            rslt.ThrowErrorExceptions();
            return rslt;
        }


        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeoutMs">The amount of time (in milliseconds) to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                    olt.Send(this, new SetOnuPortFrameEnqueuingMapResponse(), timeoutMs)
                );
        }

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// <para><b>Exceptions:</b></para>
        /// <list>
        /// <item><description><see cref="IDFieldMismatchException"/> - if the response was identified properly
        /// but contained different id field values.</description></item>
        /// <item><description><see cref="MessageSendTimeout"/> - if the response timed out.</description></item>
        /// <item><description><see cref="MessageSendTransportFailure"/> - if an error occurred that prevented
        /// the request from being sent, or response received.</description></item>
        /// </list>
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeoutMs">The amount of time (in milliseconds) to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult rslt = TrySend(olt, timeoutMs);
            rslt.ThrowErrorExceptions();
            return rslt;
        }
        #endregion

        #region Interfaces / Inheritance
        #region IEquatable<SetOnuPortFrameEnqueuingMapRequest> Members

        /// <inheritdoc />
        public bool Equals(SetOnuPortFrameEnqueuingMapRequest other)
        {
            if (other == null)
                return false;

            // Have the base compare itself
            return (
                    base.Equals(other)
                );
        }

        #endregion


        #region IBytePackable Members

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // Pack the base fields
            base.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            // Unpack the base fields
            base.Unpack(reader);
        }

        #endregion


        #region IByteLengthable Members

        /// <summary>Calculates and returns the value for the field/value's size in bytes.</summary>
        /// <returns>The size of the field/value when packed as an array of
        /// bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();

            return size;
        }

        #endregion


        #region ICloneable Members

        /// <summary>Creates a new object that is a copy of this instance.</summary>
        /// <returns>A new instance copied from this instance.</returns>
        public SetOnuPortFrameEnqueuingMapRequest Clone()
        {
            var clonedObj = new SetOnuPortFrameEnqueuingMapRequest();

            // OnuPort and Tables are cloned so changes to the copy do not reach this instance
            // through shared objects.
            clonedObj.OnuPort = this.OnuPort.Clone();
            clonedObj.DefaultPri = this.DefaultPri;
            clonedObj.Reserved = this.Reserved;
            clonedObj.Tables = this.Tables.Clone();

            return clonedObj;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Generates a message instance of the expected response type
        /// with matching identifier information.
        /// </summary>
        /// <returns>A response instance with matching identifier information.</returns>
        public GetOnuPortFrameEnqueuingMapResponse ToGetResponse()
        {
            var response = new GetOnuPortFrameEnqueuingMapResponse();

            // Gives the response side of message 197 the same values this request sets, so it
            // shows the state the request is meant to produce.
            response.OnuPort = this.OnuPort.Clone();
            response.DefaultPri = this.DefaultPri;
            response.Reserved = this.Reserved;
            response.Tables = this.Tables.Clone();

            return response;
        }
        #region Constructors

        /// <summary>Creates an empty request instance.</summary>
        public SetOnuPortFrameEnqueuingMapRequest() { }


        /// <summary>Creates a request with all of the fields set to the specified values.</summary>
        public SetOnuPortFrameEnqueuingMapRequest(PortLabel onuPort, byte defaultPri, byte reserved, IEnumerable<global::Ixnedex.Host.Messages.Tip.Structures.OnuPortPriMapping> tables) :
            base(onuPort, defaultPri, reserved, tables) { }

        /// <summary>Creates a request with all of the fields set to the specified values.</summary>
        public SetOnuPortFrameEnqueuingMapRequest(PortLabel onuPort, byte defaultPri, byte reserved, params global::Ixnedex.Host.Messages.Tip.Structures.OnuPortPriMapping[] tables) :
            base(onuPort, defaultPri, reserved, tables) { }
        #endregion
    }

    /// <summary>
    /// Contains the base fields for the request of the
    /// <see cref="Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMapRequest"/>
    /// message.
    /// </summary>
    public class GetOnuPortFrameEnqueuingMapRequestBase :
        PackableNotifyBase,
        IEquatable<GetOnuPortFrameEnqueuingMapRequestBase>
    {
        #region Interfaces / Inheritance
        
        #region IEquatable<GetOnuPortFrameEnqueuingMapRequestBase> Members

        /// <inheritdoc />
        public bool Equals(GetOnuPortFrameEnqueuingMapRequestBase other)
        {
            // Requests are equal when their OnuPort values match, since that is their only field.
            if (other == null)
                return false;

            // Do the id fields match?
            if (!this.OnuPort.Equals(other.OnuPort))
                return false;

            return true;
        }

        #endregion


        #region IBytePackable Members

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // Pack the single value fields
            this.OnuPort.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            // Unpack the single values fields
            try
            {
                this.OnuPort.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("OnuPort");
            }
        }

        #endregion


        #region IByteLengthable Members

        /// <summary>Calculates and returns the value for the field/value's size in bytes.</summary>
        /// <returns>The size of the field/value when packed as an array of
        /// bytes.</returns>
        public virtual int GetByteLength()
        {
            // OnuPort is counted as 8 bytes, the same figure used in the response base.
            int size = 0;

            // Add in the onuPort field's size
            size += 8;

            return size;
        }
        #endregion
        #endregion

        #region Members
        private PortLabel onuPort;
        #endregion
        
        #region Properties
        /// <value>
        /// The <c>onuPort</c> property represents the onuPort of the ONU.
        /// <para>Minimum ONU Port, Maximum ONU Port</para>
        /// </value>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                if (value == this.OnuPort)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>Creates an empty instance.</summary>
        public GetOnuPortFrameEnqueuingMapRequestBase()
        {
            this.onuPort = new PortLabel();
        }

        /// <summary>Creates a base instance.</summary>
        public GetOnuPortFrameEnqueuingMapRequestBase(PortLabel onuPort) :
            this()
        {
            this.OnuPort = onuPort;
        }
        #endregion
    }

    /// <summary>
    /// A message with the response from the OLT after programming an ONU port's
    /// frame enqueuing map settings.
    /// </summary>
    public class SetOnuPortFrameEnqueuingMapResponse :
        GetOnuPortFrameEnqueuingMapRequestBase,
        IMessageResponse,
        ICloneable,
        IEquatable<SetOnuPortFrameEnqueuingMapResponse>
    {
        #region Interfaces / Inheritance
        #region IMessagePart Members

        /// <summary>The identification number of this message type (198).</summary>
        ushort IMessagePart.MessageID
        {
            get { return 198; }
        }

        #endregion

        #region IEquatable<SetOnuPortFrameEnqueuingMapResponse> Members

        /// <inheritdoc />
        public bool Equals(SetOnuPortFrameEnqueuingMapResponse other)
        {
            if (other == null)
                return false;

            // Have the base compare itself
            return (
                    base.Equals(other)
                );
        }

        #endregion


        #region IBytePackable Members

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // Pack the base fields
            base.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            // Unpack the base fields
            base.Unpack(reader);
        }

        #endregion


        #region IByteLengthable Members

        /// <summary>Calculates and returns the value for the field/value's size in bytes.</summary>
        /// <returns>The size of the field/value when packed as an array of
        /// bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();

            return size;
        }

        #endregion


        #region ICloneable Members

        /// <summary>Creates a new object that is a copy of this instance.</summary>
        /// <returns>A new instance copied from this instance.</returns>
        public SetOnuPortFrameEnqueuingMapResponse Clone()
        {
            var clonedObj = new SetOnuPortFrameEnqueuingMapResponse();

            clonedObj.OnuPort = this.OnuPort.Clone();

            return clonedObj;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Generates a message instance of the expected request type
        /// with matching identifier information.
        /// </summary>
        /// <returns>A request instance with matching identifier information.</returns>
        public GetOnuPortFrameEnqueuingMapRequest ToGetRequest()
        {
            // Builds the message 197 request aimed at the same OnuPort, for reading back what was
            // set.
            var response = new GetOnuPortFrameEnqueuingMapRequest();

            response.OnuPort = this.OnuPort.Clone();

            return response;
        }
    }
}
