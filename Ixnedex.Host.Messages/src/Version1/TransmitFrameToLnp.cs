namespace Ixnedex.Host.Messages.Version1
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using MessageFramework;
    using OltCommunicationLib;
    using Structures = Ixnedex.Host.Messages.Version1.Structures;
    using Utilities;

    #endregion

    /// <summary />
    public class TransmitFrameToLnpRequest : PackableNotifyBase, IMessageRequest, IEquatable<TransmitFrameToLnpRequest>
    {
        #region Variables

        /// <summary>
        /// Port is packed first and, per GetByteLength, fills 8 bytes ahead of the frame data.
        /// </summary>
        private Structures.PortLabel port;
        private BoundedList<byte> toSend;

        #endregion

        #region Constructors

        /// <summary>
        ///   Constructor with initialization as nesesary
        /// </summary>
        public TransmitFrameToLnpRequest()
        {
            port = new Structures.PortLabel();
            toSend = new BoundedList<byte>();
        }

        /// <summary>
        ///   Constructor with initialization of some necessary fields
        /// </summary>
        public TransmitFrameToLnpRequest(Structures.PortLabel port, IEnumerable<byte> toSend)
            : this()
        {
            // Goes through the setter, so a null port throws ArgumentNullException before any
            // bytes are added.
            Port = port;
            ToSend.AddRange(toSend);
        }

        /// <summary>
        ///   Constructor with initialization of some necessary fields
        /// </summary>
        public TransmitFrameToLnpRequest(Structures.PortLabel port, params byte[] toSend)
            : this()
        {
            Port = port;
            ToSend.AddRange(toSend);
        }

        #endregion

        #region Fields

        /// <summary />
        public Structures.PortLabel Port
        {
            get { return port; }
            set
            {
                // Reference comparison; an equal but separate PortLabel is still stored and raises
                // a change event.
                if (value == Port) return;
                if (value == null)
                    throw new System.ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary />
        public BoundedList<byte> ToSend
        {
            get { return toSend; }
            set
            {
                if (value == ToSend) return;
                if (value == null)
                    throw new System.ArgumentNullException();
                // A replacement frame list must keep the current entry limits.
                if ((value.MinimumEntries != toSend.MinimumEntries) || (value.MaximumEntries != toSend.MaximumEntries))
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                toSend = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
            }
        }

        #endregion

        #region IMessagePart Implementation

        /// <summary>
        ///   MessageID constant for this type
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Shared with the response and the descriptor; keep all three the same.
            get { return 0x00DE; }
        }

        #endregion

#region Send Overloads

/// <summary>
/// Sends this message request using the specified connection
/// </summary>
/// <param name="olt">OLT Connection to use</param>
/// <exception cref="OltCommunicationLib.NoResponseException">No response received before timeout expired</exception>
/// <exception cref="OltCommunicationLib.ErrorResponseException">Error code received in response</exception>
/// <exception cref="OltCommunicationLib.ResponseFrameFormatException">Response frame has invalid format</exception>
/// <exception cref="MessageFramework.ResponseValidationException">Response values did not pass validation</exception>
public TransmitFrameToLnpRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
{
    return new SendResult(olt.Send(this, new TransmitFrameToLnpResponse()));
}

/// <summary>
/// Sends this message request using the specified connection
/// </summary>
/// <param name="olt">OLT Connection to use</param>
/// <exception cref="OltCommunicationLib.NoResponseException">No response received before timeout expired</exception>
/// <exception cref="OltCommunicationLib.ErrorResponseException">Error code received in response</exception>
/// <exception cref="OltCommunicationLib.ResponseFrameFormatException">Response frame has invalid format</exception>
/// <exception cref="MessageFramework.ResponseValidationException">Response values did not pass validation</exception>
public TransmitFrameToLnpRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
{
    TransmitFrameToLnpRequest.SendResult toReturn = TrySend(olt);
    toReturn.ThrowErrorExceptions();
    return toReturn;
}

/// <summary>
/// Sends this message request using the specified connection
/// </summary>
/// <param name="olt">OLT Connection to use</param>
/// <param name="timeout">Time to wait for response message</param>
/// <exception cref="OltCommunicationLib.NoResponseException">No response received before timeout expired</exception>
/// <exception cref="OltCommunicationLib.ErrorResponseException">Error code received in response</exception>
/// <exception cref="OltCommunicationLib.ResponseFrameFormatException">Response frame has invalid format</exception>
/// <exception cref="MessageFramework.ResponseValidationException">Response values did not pass validation</exception>
public TransmitFrameToLnpRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
{
    return new SendResult(olt.Send(this, new TransmitFrameToLnpResponse(), timeout));
}

/// <summary>
/// Sends this message request using the specified connection
/// </summary>
/// <param name="olt">OLT Connection to use</param>
/// <param name="timeout">Time to wait for response message</param>
/// <exception cref="OltCommunicationLib.NoResponseException">No response received before timeout expired</exception>
/// <exception cref="OltCommunicationLib.ErrorResponseException">Error code received in response</exception>
/// <exception cref="OltCommunicationLib.ResponseFrameFormatException">Response frame has invalid format</exception>
/// <exception cref="MessageFramework.ResponseValidationException">Response values did not pass validation</exception>
public TransmitFrameToLnpRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
{
    TransmitFrameToLnpRequest.SendResult toReturn = TrySend(olt, timeout);
    toReturn.ThrowErrorExceptions();
    return toReturn;
}

/// <summary>
/// Sends this message request using the specified connection
/// </summary>
/// <param name="olt">OLT Connection to use</param>
/// <param name="timeoutMs">Number of milliseconds to wait for response before timing out. Pass 0 for default.</param>
/// <exception cref="OltCommunicationLib.NoResponseException">No response received before timeout expired</exception>
/// <exception cref="OltCommunicationLib.ErrorResponseException">Error code received in response</exception>
/// <exception cref="OltCommunicationLib.ResponseFrameFormatException">Response frame has invalid format</exception>
/// <exception cref="MessageFramework.ResponseValidationException">Response values did not pass validation</exception>
public TransmitFrameToLnpRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
{
    return new SendResult(olt.Send(this, new TransmitFrameToLnpResponse(), timeoutMs));
}

/// <summary>
/// Sends this message request using the specified connection
/// </summary>
/// <param name="olt">OLT Connection to use</param>
/// <param name="timeoutMs">Number of milliseconds to wait for response before timing out. Pass 0 for default.</param>
/// <exception cref="OltCommunicationLib.NoResponseException">No response received before timeout expired</exception>
/// <exception cref="OltCommunicationLib.ErrorResponseException">Error code received in response</exception>
/// <exception cref="OltCommunicationLib.ResponseFrameFormatException">Response frame has invalid format</exception>
/// <exception cref="MessageFramework.ResponseValidationException">Response values did not pass validation</exception>
public TransmitFrameToLnpRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
{
    TransmitFrameToLnpRequest.SendResult toReturn = TrySend(olt, timeoutMs);
    toReturn.ThrowErrorExceptions();
    return toReturn;
}
#endregion

        #region Generated
        /// <summary>
        ///   Tests equality with another message
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if field values are equal, otherwise false</returns>
        public bool Equals(TransmitFrameToLnpRequest other)
        {
            if(other == null) return false;
            unchecked
            {
                // Port is compared by value and the frame by its entries.
                return
                    Port.Equals(other.Port) &&
                    ToSend.EntriesEqual(other.ToSend);
            }
        }

        /// <summary>
        ///   Packs message into a binary stream
        /// </summary>
        /// <param name="writer">BinaryWriter to write into</param>
        public override void Pack(BinaryWriter writer)
        {
            unchecked
            {
                // Order matters: the port goes before the frame because the frame has no length
                // and runs to the stream end.
                Port.Pack(writer);
                for (int i = 0, count = ToSend.Count; i < count; ++i)
                {
                    writer.Write(ToSend[i]);
                }
            }
        }

        /// <summary>
        ///   Unpacks message from a binary stream
        /// </summary>
        /// <param name="reader">BinaryReader to read from</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Bytes to unpack are not formatted correctly</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Only unpack errors from Port are wrapped with their failure path; other
                // exceptions pass through unchanged.
                Port.Unpack(reader);
            }
            catch(MessageUnpackException ex)
            {
              throw new MessageUnpackException("Port", ex.FailurePath);
            }
            try
            {
                ToSend.Clear();
                // All bytes after the port are frame data, so ToSend must stay the last field.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value;
                    value = reader.ReadByte();
                    ToSend.Add(value);
                }
            }
            catch(System.Exception ex)
            {
                // Any read or bounds failure is reported under the field name only.
                throw new MessageUnpackException("ToSend");
            }
        }

        /// <summary>
        ///   Calculates the length, in bytes, that would be required to pack an instance of this message
        /// </summary>
        /// <returns>Required byte length</returns>
        public virtual int GetByteLength()
        {
            int currentResult = 0;
            unchecked
            {
                // Fixed 8 bytes for the port, plus one per frame byte: a 60-byte frame gives 68.
                currentResult += 8;
                currentResult += ToSend.Count;
            }

            return currentResult;
        }

        /// <summary>
        ///   Returns a deep copy of this message. Note that only fields represented by this interface will be copied.
        /// </summary>
        /// <returns>New clone</returns>
        public TransmitFrameToLnpRequest Clone()
        {
            TransmitFrameToLnpRequest toReturn = new TransmitFrameToLnpRequest();
            // Port is cloned before the frame; both copies are new objects, so the clone shares
            // nothing with this instance.
            toReturn.Port = Port.Clone();
            toReturn.ToSend = ToSend.Clone();
            return toReturn;
        }
        #endregion


        object System.ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        ///   Result of sending a message request. Typed to use same types.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            ///   Constructor that builds off of base class
            /// </summary>
            /// <param name="result">Generated base result</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Port is the ID field: a successful reply must echo the requested port, or
                // construction throws and no result is returned.
                if(IsSuccess && !(Request.Port.Equals(Response.Port)))
                {
                    // The message shows both port values to help find which reply was matched.
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            ///   Gets the typed request
            /// </summary>
            public new TransmitFrameToLnpRequest Request
            {
                get { return (TransmitFrameToLnpRequest)base.Request; }
            }

            /// <summary>
            ///   Gets the typed response
            /// </summary>
            public new TransmitFrameToLnpResponse Response
            {
                get { return (TransmitFrameToLnpResponse)base.Response; }
            }
        }

    }


    /// <summary />
    public class TransmitFrameToLnpResponse : PackableNotifyBase, IMessageResponse, IEquatable<TransmitFrameToLnpResponse>
    {
        #region Variables

        /// <summary>
        /// The response carries only the echoed port and no frame data.
        /// </summary>
        private Structures.PortLabel port;

        #endregion

        #region Constructors

        /// <summary>
        ///   Constructor with initialization as nesesary
        /// </summary>
        public TransmitFrameToLnpResponse()
        {
            port = new Structures.PortLabel();
        }

        #endregion

        #region Fields

        /// <summary />
        public Structures.PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port) return;
                if (value == null)
                    throw new System.ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        #endregion

        #region IMessagePart Implementation

        /// <summary>
        ///   MessageID constant for this type
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x00DE; }
        }

        #endregion

        #region Generated
        /// <summary>
        ///   Tests equality with another message
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if field values are equal, otherwise false</returns>
        public bool Equals(TransmitFrameToLnpResponse other)
        {
            if(other == null) return false;
            unchecked
            {
                return
                    Port.Equals(other.Port);
            }
        }

        /// <summary>
        ///   Packs message into a binary stream
        /// </summary>
        /// <param name="writer">BinaryWriter to write into</param>
        public override void Pack(BinaryWriter writer)
        {
            unchecked
            {
                Port.Pack(writer);
            }
        }

        /// <summary>
        ///   Unpacks message from a binary stream
        /// </summary>
        /// <param name="reader">BinaryReader to read from</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Bytes to unpack are not formatted correctly</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The response body is just the port; bytes after it are not read.
                Port.Unpack(reader);
            }
            catch(MessageUnpackException ex)
            {
              throw new MessageUnpackException("Port", ex.FailurePath);
            }
        }

        /// <summary>
        ///   Calculates the length, in bytes, that would be required to pack an instance of this message
        /// </summary>
        /// <returns>Required byte length</returns>
        public virtual int GetByteLength()
        {
            int currentResult = 0;
            unchecked
            {
                // Fixed 8 bytes for the port, the same size as the request's header.
                currentResult += 8;
            }

            return currentResult;
        }

        /// <summary>
        ///   Returns a deep copy of this message. Note that only fields represented by this interface will be copied.
        /// </summary>
        /// <returns>New clone</returns>
        public TransmitFrameToLnpResponse Clone()
        {
            TransmitFrameToLnpResponse toReturn = new TransmitFrameToLnpResponse();
            toReturn.Port = Port.Clone();
            return toReturn;
        }
        #endregion


        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Send Ethernet frame upstream
    /// </summary>
    internal class TransmitFrameToLnpDescriptor : MessageDescriptor
    {
        /// <summary>
        ///   Constructor sets message properties
        /// </summary>
        public TransmitFrameToLnpDescriptor()
            : base(typeof(TransmitFrameToLnpRequest), typeof(TransmitFrameToLnpResponse), 0x00DE, "TransmitFrameToLnp", "Transmit Frame To LNP", "Send Ethernet frame upstream", Categories.OltLowLevel)
        {
        }
        /// <summary>
        ///   Collection of supported converters for request type
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        ///   Collection of supported converters for response type
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        ///   Gets all of the described fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Port is listed once as a shared ID field, followed by the request-only frame field.
            return new IFieldDescriptor[] { new TransmitFrameToLnp_IDField_PortFieldDescriptor(), new TransmitFrameToLnp_Request_ToSendFieldDescriptor() };
        }

        /// <summary>
        ///   Gets all of the described ID fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new TransmitFrameToLnp_IDField_PortFieldDescriptor() };
        }

        /// <summary>
        ///   Gets all of the described request fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new TransmitFrameToLnp_IDField_PortFieldDescriptor(), new TransmitFrameToLnp_Request_ToSendFieldDescriptor() };
        }

        /// <summary>
        ///   Gets all of the described response fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response exposes only the ID field.
            return new IFieldDescriptor[] { new TransmitFrameToLnp_IDField_PortFieldDescriptor() };
        }
    }

    /// <summary>
    /// Field descriptor for Port
    /// </summary>
    internal class TransmitFrameToLnp_IDField_PortFieldDescriptor : FieldDescriptor<Structures.PortLabel, TransmitFrameToLnpRequest, TransmitFrameToLnpResponse>
    {
        /// <summary>
        ///   Constructor to set common values
        /// </summary>
        public TransmitFrameToLnp_IDField_PortFieldDescriptor() : base("Port", "Port", "Target port to use") { }

        /// <summary>
        ///   Gets the value from the specified parent
        /// </summary>
        public override Structures.PortLabel GetValue(TransmitFrameToLnpRequest parent)
        {
            // One descriptor serves both message types, so the port can be read from either side
            // for ID matching.
            return parent.Port;
        }

        /// <summary>
        ///   Sets the value into the specified parent
        /// </summary>
        public override void SetValue(TransmitFrameToLnpRequest parent, Structures.PortLabel value)
        {
            // Uses the property setter, which rejects null.
            parent.Port = value;
        }

        /// <summary>
        ///   Gets the value from the specified parent
        /// </summary>
        public override Structures.PortLabel GetValue(TransmitFrameToLnpResponse parent)
        {
            return parent.Port;
        }

        /// <summary>
        ///   Sets the value into the specified parent
        /// </summary>
        public override void SetValue(TransmitFrameToLnpResponse parent, Structures.PortLabel value)
        {
            parent.Port = value;
        }
    }

    /// <summary>
    /// Field descriptor for ToSend
    /// </summary>
    internal class TransmitFrameToLnp_Request_ToSendFieldDescriptor : FieldDescriptor<BoundedList<byte>, TransmitFrameToLnpRequest>
    {
        /// <summary>
        ///   Constructor to set common values
        /// </summary>
        public TransmitFrameToLnp_Request_ToSendFieldDescriptor() : base("ToSend", "To Send", "Frame contents") { }

        /// <summary>
        ///   Instructs client how to display this field
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Input; }
        }

        /// <summary>
        ///   Gets information relevant to lists
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // No list limits or defaults are given to display tools.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        /// <summary>
        ///   Gets the value from the specified parent
        /// </summary>
        public override BoundedList<byte> GetValue(TransmitFrameToLnpRequest parent)
        {
            return parent.ToSend;
        }

        /// <summary>
        ///   Sets the value into the specified parent
        /// </summary>
        public override void SetValue(TransmitFrameToLnpRequest parent, BoundedList<byte> value)
        {
            // Goes through the setter, so lists with other bounds are rejected.
            parent.ToSend = value;
        }
    }
}
