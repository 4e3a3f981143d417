using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class that mirrors attribute properties of the TestLoad message,
    /// and eases message sending.
    /// </summary>
    public class TestLoadUtil : PackableNotifyBase, ICloneable, IEquatable<TestLoadUtil>
    {
        #region Fields
        private OltCommunication olt;
        private Structures.TestLoadCommand command;
        private BoundedList<byte> data;
        #endregion

        #region Properties
        /// <summary>
        /// TestLoad_Request_Command undocumented parameter.
        /// </summary>
        public Structures.TestLoadCommand Command
        {
            get { return command; }
            set
            {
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
                if (value == this.Data)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // The new list must keep the current minimum and maximum entry counts, so bounds
                // cannot be changed by swapping lists.
                if (value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new TestLoadUtil instance with the given OLT connection.
        /// </summary>
        public TestLoadUtil(OltCommunication olt)
        {
            // The connection may be null; it can be supplied later through
            // ReInitializeOltConnection before sending.
            ReInitializeOltConnection(olt);
            command = Structures.TestLoadCommand.Clear;
            data = new BoundedList<byte>();
        }

        /// <summary>
        /// Creates a new TestLoadUtil instance with no OLT connection.
        /// </summary>
        public TestLoadUtil()
            : this(null)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the OLT connection to use when sending the message.
        /// </summary>
        /// <param name="olt">The new OLT connection.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the TestLoad request with the specified fields,
        /// and on the connection provided as the Olt field.
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the TestLoad request with the specified fields,
        /// and on the connection provided as the Olt field.
        /// </summary>
        public TestLoadRequest.SendResult TrySend()
        {
            TestLoadRequest req = new TestLoadRequest();
            req.Command = this.Command;
            // The request shares this utility's Data list rather than a copy, so changes to Data
            // after sending affect that request object too.
            req.Data = this.Data;

            // When no connection was given, or the constructor without one was used, olt is null
            // here and the send goes through with a null connection.
            TestLoadRequest.SendResult result = req.TrySend(olt);
            return result;
        }

        public TestLoadUtil Clone()
        {
            // The clone keeps the same connection object, while Data is copied so the two lists
            // stay independent.
            TestLoadUtil clone = new TestLoadUtil(olt);
            clone.Command = this.Command;
            clone.Data = this.Data.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The connection is not part of equality; only Command and the Data entries are compared.
        /// </summary>
        public bool Equals(TestLoadUtil other)
        {
            if (other == null)
                return false;

            return Command.Equals(other.Command)
                && Data.EntriesEqual(other.Data);
        }
        #endregion

        #region Overriden methods

        /// <summary>
        /// Packs the current instance in to the given writer.
        /// </summary>
        /// <param name="writer">The writer to which to write the packed type.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Packs the same layout as TestLoadRequest: one command byte followed by the raw data
            // bytes with no length prefix.
            writer.Write((byte)Command);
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
                Command = (Structures.TestLoadCommand)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Command");
            }
            try
            {
                Data.Clear();
                // Reads every remaining byte into Data, so this must be the last item in the
                // stream.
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
        #endregion
    }
}
