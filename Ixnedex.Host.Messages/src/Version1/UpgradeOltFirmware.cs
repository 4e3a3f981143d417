namespace Ixnedex.Host.Messages.Version1
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using MessageFramework;
    using OltCommunicationLib;
    using Utilities;

    #endregion

    /// <summary />
    public class UpgradeOltFirmwareRequest : PackableNotifyBase, IMessageRequest, IEquatable<UpgradeOltFirmwareRequest>
    {
        #region Variables

        /// <summary>
        /// Holds the whole TFTP frame as raw bytes with no length prefix, so its count alone sets
        /// the packed size of the message.
        /// </summary>
        private BoundedList<byte> tftpFrame;

        #endregion

        #region Constructors

        /// <summary>
        ///   Constructor with initialization as nesesary
        /// </summary>
        public UpgradeOltFirmwareRequest()
        {
            // The list is created here so the TftpFrame setter always has a current list to
            // compare bounds against; it is never null afterwards.
            tftpFrame = new BoundedList<byte>();
        }

        /// <summary>
        ///   Constructor with initialization of some necessary fields
        /// </summary>
        public UpgradeOltFirmwareRequest(IEnumerable<byte> tftpFrame)
            : this()
        {
            // Appends to the list made by this(), so the setter's bounds check is never run for
            // these bytes.
            TftpFrame.AddRange(tftpFrame);
        }

        /// <summary>
        ///   Constructor with initialization of some necessary fields
        /// </summary>
        public UpgradeOltFirmwareRequest(params byte[] tftpFrame)
            : this()
        {
            // Same as the enumerable overload; with no arguments the frame stays empty and packs
            // to zero bytes.
            TftpFrame.AddRange(tftpFrame);
        }

        #endregion

        #region Fields

        /// <summary />
        public BoundedList<byte> TftpFrame
        {
            get { return tftpFrame; }
            set
            {
                // Assigning the same list is a no-op and raises no change event.
                if (value == TftpFrame) return;
                if (value == null)
                    throw new System.ArgumentNullException();
                // A replacement list must keep the same entry limits, so a caller cannot widen or
                // narrow the field by swapping in a list with other bounds.
                if ((value.MinimumEntries != tftpFrame.MinimumEntries) || (value.MaximumEntries != tftpFrame.MaximumEntries))
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tftpFrame = value;
                // Raised only after the new list is stored, so listeners read the new value.
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        #endregion

        #region IMessagePart Implementation

        /// <summary>
        ///   MessageID constant for this type
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Request and response share this ID and the descriptor passes the same value; all
            // three must change together.
            get { return 0x000B; }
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
public UpgradeOltFirmwareRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
{
    // The response object is created empty and filled by the connection; errors are kept in the
    // result instead of being thrown.
    return new SendResult(olt.Send(this, new UpgradeOltFirmwareResponse()));
}

/// <summary>
/// Sends this message request using the specified connection
/// </summary>
/// <param name="olt">OLT Connection to use</param>
/// <exception cref="OltCommunicationLib.NoResponseException">No response received before timeout expired</exception>
/// <exception cref="OltCommunicationLib.ErrorResponseException">Error code received in response</exception>
/// <exception cref="OltCommunicationLib.ResponseFrameFormatException">Response frame has invalid format</exception>
/// <exception cref="MessageFramework.ResponseValidationException">Response values did not pass validation</exception>
public UpgradeOltFirmwareRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
{
    UpgradeOltFirmwareRequest.SendResult toReturn = TrySend(olt);
    // Send differs from TrySend only in this call, which throws any error recorded in the result.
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
public UpgradeOltFirmwareRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
{
    return new SendResult(olt.Send(this, new UpgradeOltFirmwareResponse(), timeout));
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
public UpgradeOltFirmwareRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
{
    UpgradeOltFirmwareRequest.SendResult toReturn = TrySend(olt, timeout);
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
public UpgradeOltFirmwareRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
{
    // A timeoutMs of 0 asks the connection for its default wait.
    return new SendResult(olt.Send(this, new UpgradeOltFirmwareResponse(), timeoutMs));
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
public UpgradeOltFirmwareRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
{
    UpgradeOltFirmwareRequest.SendResult toReturn = TrySend(olt, timeoutMs);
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
        public bool Equals(UpgradeOltFirmwareRequest other)
        {
            // Only null is treated specially; equality compares the frame bytes and ignores list
            // identity.
            if(other == null) return false;
            unchecked
            {
                return
                    TftpFrame.EntriesEqual(other.TftpFrame);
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
                // Bytes are written one by one with no count or terminator; the reader relies on
                // the stream end to find where the frame stops.
                for (int i = 0, count = TftpFrame.Count; i < count; ++i)
                {
                    writer.Write(TftpFrame[i]);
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
                // Old contents are dropped first, so a failed read leaves a partial frame rather
                // than a mix of old and new bytes.
                TftpFrame.Clear();
                // Every byte left in the stream belongs to the frame, so this field must stay last
                // in the layout.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value;
                    value = reader.ReadByte();
                    TftpFrame.Add(value);
                }
            }
            catch(System.Exception ex)
            {
                // Any failure, including exceeding the list's bounds, is reported under the field
                // name only; the original exception is not passed on.
                throw new MessageUnpackException("TftpFrame");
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
                // One byte per entry; a 512-byte frame gives 512.
                currentResult += TftpFrame.Count;
            }

            return currentResult;
        }

        /// <summary>
        ///   Returns a deep copy of this message. Note that only fields represented by this interface will be copied.
        /// </summary>
        /// <returns>New clone</returns>
        public UpgradeOltFirmwareRequest Clone()
        {
            UpgradeOltFirmwareRequest toReturn = new UpgradeOltFirmwareRequest();
            // The cloned list has the same bounds as the default one, so the setter's bounds check
            // passes on a fresh instance.
            toReturn.TftpFrame = TftpFrame.Clone();
            return toReturn;
        }
        #endregion


        /// <summary>
        /// Explicit ICloneable form returns the typed clone so both paths copy the same way.
        /// </summary>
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
            internal SendResult(SendMessageResponse result) : base(result) { }

            /// <summary>
            ///   Gets the typed request
            /// </summary>
            public new UpgradeOltFirmwareRequest Request
            {
                // These casts hold because TrySend always passes an UpgradeOltFirmwareRequest and
                // UpgradeOltFirmwareResponse to the connection.
                get { return (UpgradeOltFirmwareRequest)base.Request; }
            }

            /// <summary>
            ///   Gets the typed response
            /// </summary>
            public new UpgradeOltFirmwareResponse Response
            {
                get { return (UpgradeOltFirmwareResponse)base.Response; }
            }
        }

    }


    /// <summary />
    public class UpgradeOltFirmwareResponse : PackableNotifyBase, IMessageResponse, IEquatable<UpgradeOltFirmwareResponse>
    {
        #region Variables

        /// <summary>
        /// The response carries a frame in the same raw, unprefixed form as the request.
        /// </summary>
        private BoundedList<byte> tftpFrame;

        #endregion

        #region Constructors

        /// <summary>
        ///   Constructor with initialization as nesesary
        /// </summary>
        public UpgradeOltFirmwareResponse()
        {
            tftpFrame = new BoundedList<byte>();
        }

        #endregion

        #region Fields

        /// <summary />
        public BoundedList<byte> TftpFrame
        {
            get { return tftpFrame; }
            set
            {
                // Same rules as the request setter: same-list no-op, null rejected, bounds must
                // match.
                if (value == TftpFrame) return;
                if (value == null)
                    throw new System.ArgumentNullException();
                if ((value.MinimumEntries != tftpFrame.MinimumEntries) || (value.MaximumEntries != tftpFrame.MaximumEntries))
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tftpFrame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        #endregion

        #region IMessagePart Implementation

        /// <summary>
        ///   MessageID constant for this type
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must equal the request's ID so the pair is matched as one message type.
            get { return 0x000B; }
        }

        #endregion

        #region Generated
        /// <summary>
        ///   Tests equality with another message
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if field values are equal, otherwise false</returns>
        public bool Equals(UpgradeOltFirmwareResponse other)
        {
            if(other == null) return false;
            unchecked
            {
                return
                    TftpFrame.EntriesEqual(other.TftpFrame);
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
                for (int i = 0, count = TftpFrame.Count; i < count; ++i)
                {
                    writer.Write(TftpFrame[i]);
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
                TftpFrame.Clear();
                // Reads to the end of the stream, so the response frame takes every remaining
                // byte.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value;
                    value = reader.ReadByte();
                    TftpFrame.Add(value);
                }
            }
            catch(System.Exception ex)
            {
                // The field name is the only failure information passed on.
                throw new MessageUnpackException("TftpFrame");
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
                // The packed length equals the frame byte count, with no header bytes.
                currentResult += TftpFrame.Count;
            }

            return currentResult;
        }

        /// <summary>
        ///   Returns a deep copy of this message. Note that only fields represented by this interface will be copied.
        /// </summary>
        /// <returns>New clone</returns>
        public UpgradeOltFirmwareResponse Clone()
        {
            UpgradeOltFirmwareResponse toReturn = new UpgradeOltFirmwareResponse();
            toReturn.TftpFrame = TftpFrame.Clone();
            return toReturn;
        }
        #endregion


        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Starts/continues an OLT firmware upgrade sequence
    /// </summary>
    internal class UpgradeOltFirmwareDescriptor : MessageDescriptor
    {
        /// <summary>
        ///   Constructor sets message properties
        /// </summary>
        public UpgradeOltFirmwareDescriptor()
            : base(typeof(UpgradeOltFirmwareRequest), typeof(UpgradeOltFirmwareResponse), 0x000B, "UpgradeOltFirmware", "Upgrade OLT Firmware", "Starts/continues an OLT firmware upgrade sequence", Categories.Tftp)
        {
        }
        /// <summary>
        ///   Collection of supported converters for request type
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters are offered for either direction.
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
            // Lists request and response fields together; both are named TftpFrame and are told
            // apart only by their descriptor type.
            return new IFieldDescriptor[] { new UpgradeOltFirmware_Request_TftpFrameFieldDescriptor(), new UpgradeOltFirmware_Response_TftpFrameFieldDescriptor() };
        }

        /// <summary>
        ///   Gets all of the described request fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new UpgradeOltFirmware_Request_TftpFrameFieldDescriptor() };
        }

        /// <summary>
        ///   Gets all of the described response fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new UpgradeOltFirmware_Response_TftpFrameFieldDescriptor() };
        }
    }

    /// <summary>
    /// Field descriptor for TftpFrame
    /// </summary>
    internal class UpgradeOltFirmware_Request_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeOltFirmwareRequest>
    {
        /// <summary>
        ///   Constructor to set common values
        /// </summary>
        public UpgradeOltFirmware_Request_TftpFrameFieldDescriptor() : base("TftpFrame", "Tftp Frame", "TFTP frame bytes") { }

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
            // All four list parameters are null, so display tools get no extra limits or defaults
            // for this list.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        /// <summary>
        ///   Gets the value from the specified parent
        /// </summary>
        public override BoundedList<byte> GetValue(UpgradeOltFirmwareRequest parent)
        {
            return parent.TftpFrame;
        }

        /// <summary>
        ///   Sets the value into the specified parent
        /// </summary>
        public override void SetValue(UpgradeOltFirmwareRequest parent, BoundedList<byte> value)
        {
            // Goes through the property setter, so a list with other bounds throws here.
            parent.TftpFrame = value;
        }
    }

    /// <summary>
    /// Field descriptor for TftpFrame
    /// </summary>
    internal class UpgradeOltFirmware_Response_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeOltFirmwareResponse>
    {
        /// <summary>
        ///   Constructor to set common values
        /// </summary>
        public UpgradeOltFirmware_Response_TftpFrameFieldDescriptor() : base("TftpFrame", "Tftp Frame", "TFTP frame bytes") { }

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
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        /// <summary>
        ///   Gets the value from the specified parent
        /// </summary>
        public override BoundedList<byte> GetValue(UpgradeOltFirmwareResponse parent)
        {
            return parent.TftpFrame;
        }

        /// <summary>
        ///   Sets the value into the specified parent
        /// </summary>
        public override void SetValue(UpgradeOltFirmwareResponse parent, BoundedList<byte> value)
        {
            // Uses the response setter and its bounds check.
            parent.TftpFrame = value;
        }
    }
}
