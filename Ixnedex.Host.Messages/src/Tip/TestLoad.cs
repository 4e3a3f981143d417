using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region TestLoadRequest Class
    /// <summary>
    /// Generic class representing the request for the TestLoad message. Can be used directly or cloned from as appropriate.
    /// </summary>
    public class TestLoadRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TestLoadRequest>
    {
        #region Fields

        private Structures.TestLoadCommand command;
        private BoundedList<byte> data;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the TestLoadRequest class.
        /// </summary>
        public TestLoadRequest()
        {
            command = Structures.TestLoadCommand.Clear;
            data = new BoundedList<byte>();
        }

        /// <summary>
        /// Creates a new instance of the TestLoadRequest class with the specified parameters.
        /// </summary>
        /// <param name="command">Initial value of Command property.</param>
        /// <param name="data">Initial value of Data property.</param>
        public TestLoadRequest(Structures.TestLoadCommand command, IEnumerable<byte> data)
            : this()
        {
            Command = command;
            Data.AddRange(data);
        }

        /// <summary>
        /// Creates a new instance of the TestLoadRequest class with the specified parameters.
        /// </summary>
        /// <param name="command">Initial value of Command property.</param>
        /// <param name="data">Initial value of Data property.</param>
        public TestLoadRequest(Structures.TestLoadCommand command, params byte[] data)
            : this()
        {
            Command = command;
            Data.AddRange(data);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// TestLoad_Request_Command undocumented parameter.
        /// </summary>
        public Structures.TestLoadCommand Command
        {
            get { return command; }
            set
            {
                // Change notification fires only when the value actually differs.
                if (value == this.Command)
                    return;
                command = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Command"));
            }
        }

        /// <summary>
        /// TestLoad_Request_Data undocumented parameter.
        /// </summary>
        public BoundedList<byte> Data
        {
            get { return data; }
            set
            {
                // Assigning the same list instance is a no-op and raises no change notification.
                if (value == this.Data)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // The replacement list must carry the same entry bounds as the current one, so a
                // list with different limits is rejected rather than quietly changing the field's
                // constraints.
                if (value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }

        #endregion

        #region Explicit Interface Implementations

        /// <summary>
        /// The request and response share message ID 656, which is how a reply is matched to this
        /// request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 656; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Attempts to send the message over the given OLT connection, returning send result information.
        /// </summary>
        /// <param name="olt">The OLT connection to send the message on.</param>
        /// <returns>An object representing the send result.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response object is supplied for each send, so results from earlier
            // sends are never reused.
            return new SendResult(olt.Send(this, new TestLoadResponse()));
        }

        /// <summary>
        /// Attempts to send the message over the given OLT connection.
        /// If an error occurs, an exception is thrown.
        /// </summary>
        /// <param name="olt">The OLT connection to send the message on.</param>
        /// <returns>An object representing the send result.</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Send differs from TrySend only by turning any reported error into an exception after
            // the result is built.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message over the given OLT connection, returning send result information.
        /// </summary>
        /// <param name="olt">The OLT connection to send the message on.</param>
        /// <param name="timeout">The time to wait for all expected responses.</param>
        /// <returns>An object representing the send result.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TestLoadResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send the message over the given OLT connection.
        /// If an error occurs, an exception is thrown.
        /// </summary>
        /// <param name="olt">The OLT connection to send the message on.</param>
        /// <param name="timeout">The time to wait for all expected responses.</param>
        /// <returns>An object representing the send result.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message over the given OLT connection, returning send result information.
        /// </summary>
        /// <param name="olt">The OLT connection to send the message on.</param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait for all expected responses.</param>
        /// <returns>An object representing the send result.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TestLoadResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send the message over the given OLT connection.
        /// If an error occurs, an exception is thrown.
        /// </summary>
        /// <param name="olt">The OLT connection to send the message on.</param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait for all expected responses.</param>
        /// <returns>An object representing the send result.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Data is compared entry by entry, so two requests with distinct list instances but the
        /// same bytes are equal.
        /// </summary>
        public bool Equals(TestLoadRequest other)
        {
            if (other == null)
                return false;

            return Command.Equals(other.Command)
                && Data.EntriesEqual(other.Data);
        }

        #endregion

        #region Virtual/Abstract Methods and Properties

        /// <summary>
        /// Packs the current instance in to the given writer.
        /// </summary>
        /// <param name="writer">The writer to which to write the packed type.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The command occupies exactly one byte on the wire, so every TestLoadCommand value
            // must fit in a byte; higher bits of a wider underlying value would be silently
            // dropped.
            writer.Write((byte)Command);
            // Data has no length prefix; the receiver recovers its length only from where the
            // message ends, so nothing may be packed after it.
            for (int i = 0; i < this.Data.Count; i++)
                writer.Write(this.Data[i]);
        }

        /// <summary>
        /// Attempts to unpack an instance of the type from the given reader.
        /// </summary>
        /// <param name="reader">The reader from which to unpack the instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The cast does not validate the byte, so an undefined command value is accepted
                // and stored as is.
                Command = (Structures.TestLoadCommand)reader.ReadByte();
            }
            catch (Exception)
            {
                // Only a read past the end of the stream can fail here, which means the message
                // body was empty.
                throw new MessageUnpackException("Command");
            }
            try
            {
                // Clearing first makes Unpack replace any previous contents instead of appending
                // to them when an instance is reused.
                Data.Clear();
                // Data consumes every remaining byte of the stream, so this request must be the
                // last thing in the stream being read; an empty remainder leaves Data empty rather
                // than failing.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte temp_Field;
                    temp_Field = reader.ReadByte();
                    Data.Add(temp_Field);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Data");
            }
        }

        /// <summary>
        /// One byte for Command plus one per Data byte; a command with 3 data bytes packs to 4
        /// bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;
            ret++;
            ret += this.Data.Count;
            return ret;
        }

        #endregion

        public TestLoadRequest Clone()
        {
            TestLoadRequest clone = new TestLoadRequest();
            clone.Command = Command;
            // Data is cloned so that editing the copy's list does not change this request.
            clone.Data = Data.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #region SendResult Subtype
        /// <summary>
        /// Narrows Request and Response to the TestLoad types; the casts hold because TrySend
        /// always pairs this request with a TestLoadResponse.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }
            public new TestLoadRequest Request { get { return (TestLoadRequest)base.Request; } }
            public new TestLoadResponse Response { get { return (TestLoadResponse)base.Response; } }
        }
        #endregion
    }
    #endregion

    #region TestLoadResponse Class
    /// <summary>
    /// Generic class representing the responses for the TestLoad message. Can be used directly or cloned from as appropriate.
    /// </summary>
    public class TestLoadResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TestLoadResponse>
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the TestLoadResponse class.
        /// </summary>
        public TestLoadResponse()
        {

        }

        #endregion

        #region Explicit Interface Implementations

        ushort IMessagePart.MessageID
        {
            get { return 656; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Any two non-null responses are equal because the response carries no fields.
        /// </summary>
        public bool Equals(TestLoadResponse other)
        {
            if (other == null)
                return false;

            return true;
        }

        #endregion

        #region Virtual/Abstract Methods and Properties

        /// <summary>
        /// Packs the current instance in to the given writer.
        /// </summary>
        /// <param name="writer">The writer to which to write the packed type.</param>
        public override void Pack(BinaryWriter writer)
        {

        }

        /// <summary>
        /// Attempts to unpack an instance of the type from the given reader.
        /// </summary>
        /// <param name="reader">The reader from which to unpack the instance.</param>
        public override void Unpack(BinaryReader reader)
        {

        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            return ret;
        }

        #endregion

        public TestLoadResponse Clone()
        {
            TestLoadResponse clone = new TestLoadResponse();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
    #endregion

    #region TestLoadDescriptor Class
    /// <summary>
    /// Describes the TestLoad message.
    /// </summary>
    class TestLoadDescriptor : MessageDescriptor
    {
        #region Constructors

        public TestLoadDescriptor()
            : base(typeof(TestLoadRequest),
                    typeof(TestLoadResponse),
                    656,
                    "TestLoad",
                    "Test Load",
                    "Allows booting of a TKF image that isn't in flash",
                    Categories.Developer)
        {
        }

        #endregion

        #region Virtual Method / Properties Implementations

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters are registered in either direction for this message.
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TestLoad_Request_CommandFieldDescriptor(),
                new TestLoad_Request_DataFieldDescriptor()
            };
        }

        /// <summary>
        /// Every field belongs to the request, so the request field list matches the full field
        /// list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TestLoad_Request_CommandFieldDescriptor(),
                new TestLoad_Request_DataFieldDescriptor()
            };
        }

        #endregion
    }
    #endregion

    #region TestLoad_Request_CommandFieldDescriptor Class
    /// <summary>
    /// FieldDescriptor class for the Command field of the TestLoadRequest message.
    /// </summary>
    class TestLoad_Request_CommandFieldDescriptor : FieldDescriptor<Structures.TestLoadCommand, TestLoadRequest>
    {
        public TestLoad_Request_CommandFieldDescriptor()
            : base("Command", "Command", "")
        {
        }

        #region Member Methods

        public override Structures.TestLoadCommand GetValue(TestLoadRequest parent)
        {
            return parent.Command;
        }

        public override void SetValue(TestLoadRequest parent, Structures.TestLoadCommand value)
        {
            parent.Command = value;
        }

        #endregion
    }
    #endregion

    #region TestLoad_Request_DataFieldDescriptor Class
    /// <summary>
    /// FieldDescriptor class for the Data field of the TestLoadRequest message.
    /// </summary>
    class TestLoad_Request_DataFieldDescriptor : FieldDescriptor<BoundedList<byte>, TestLoadRequest>
    {
        public TestLoad_Request_DataFieldDescriptor()
            : base("Data", "Data", "Optional")
        {
        }

        #region Member Methods

        public override IListFieldInfo GetListInfo()
        {
            // All list limits are left null, so the descriptor imposes no count bounds on Data,
            // matching its description as optional.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(TestLoadRequest parent)
        {
            return parent.Data;
        }

        public override void SetValue(TestLoadRequest parent, BoundedList<byte> value)
        {
            parent.Data = value;
        }

        #endregion
    }
    #endregion

}
