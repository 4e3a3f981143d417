/*
 * Holds the settings for sending the OLT multi-part autonomous test: a connection, and the
 * ResponseLengths list whose values sum to the total size to be returned in parts. TrySend sets
 * the list on a new OltMultiPartAutonomousTestRequest and sends it over the stored connection,
 * while Send does the same and throws on reported errors. The connection can be given at
 * construction or replaced later through ReInitializeOltConnection. Pack and Unpack serialize the
 * list as bare UInt16 values with no count, so the stream length alone decides how many entries
 * are read back.
 */
using System;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class OltMultiPartAutonomousTestUtil
    /// OLT Multi Part Autonomous Test
    /// Test OLT multi-part message autonomous messages
    /// </summary>
    public class OltMultiPartAutonomousTestUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, ICloneable, IEquatable<OltMultiPartAutonomousTestUtil>
    {
        OltCommunication olt;
        Ixnedex.Host.MessageFramework.BoundedList<System.UInt16> responseLengths;

        /// <summary>
        /// Initializes a new instance of the OltMultiPartAutonomousTestUtil class.
        /// </summary>
        public OltMultiPartAutonomousTestUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.responseLengths = new Ixnedex.Host.MessageFramework.BoundedList<System.UInt16>();
        }
        /// <summary>
        /// Initializes a new instance of the OltMultiPartAutonomousTestUtil class.
        /// </summary>
        public OltMultiPartAutonomousTestUtil() : this((OltCommunication)null) { }

        /// <summary>
        /// The total size of the message to be divided up and returned (sum of these values)
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<System.UInt16> ResponseLengths
        {
            get { return this.responseLengths; }
            set
            {
                // Assigning the current list again returns before the null check and raises no
                // PropertyChanged; a null value throws ArgumentNullException.
                if (object.ReferenceEquals(value, ResponseLengths)) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement must have the same entry bounds as the list it replaces, so the
                // bounds of the list made in the constructor carry through every later assignment.
                if (value.MinimumEntries != this.responseLengths.MinimumEntries || value.MaximumEntries != this.responseLengths.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.responseLengths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponseLengths"));
            }
        }

        /// <summary>
        /// Re-Initializes the Olt connection
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send an OltMultiPartAutonomousTest Request, throwing if the send reports errors.
        /// </summary>
        public void Send()
        {
            // ThrowErrorExceptions turns errors in the send result into exceptions; callers that
            // need to inspect the result should use TrySend.
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send an OltMultiPartAutonomousTest Request. 
        /// </summary>
        public OltMultiPartAutonomousTestRequest.SendResult TrySend()
        {
            OltMultiPartAutonomousTestRequest requestMsg = new OltMultiPartAutonomousTestRequest();
            requestMsg.ResponseLengths = this.ResponseLengths;
            // Uses whatever connection was last set; the parameterless constructor leaves it null
            // until ReInitializeOltConnection is called.
            OltMultiPartAutonomousTestRequest.SendResult responseMsg = requestMsg.TrySend(this.olt);
            return responseMsg;
        }

        public OltMultiPartAutonomousTestUtil Clone()
        {
            // The clone shares the same connection object but gets its own cloned list, so editing
            // one list leaves the other unchanged.
            OltMultiPartAutonomousTestUtil ret = new OltMultiPartAutonomousTestUtil(this.olt);
            ret.ResponseLengths = ResponseLengths.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(OltMultiPartAutonomousTestUtil other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            // Only the list entries are compared, so two utilities on different connections are
            // equal when their lengths match.
            return ResponseLengths.EntriesEqual(other.ResponseLengths);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // No entry count is written ahead of the values, so a reader must rely on the end of
            // the stream; three entries produce six bytes.
            for (int i = 0; i < ResponseLengths.Count; i++)
            {
                writer.Write(ResponseLengths[i]);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                 // The list is cleared first, so after a failure it holds only the entries read
                 // before the error.
                 this.ResponseLengths.Clear();
                 // Reading stops at the end of the stream: six bytes give three entries, while
                 // five give two and then a failing ReadUInt16 on the last single byte. Position
                 // and Length need a seekable stream, and the catch below also wraps their
                 // failure.
                 while (reader.BaseStream.Position < reader.BaseStream.Length)
                 {
                     System.UInt16 val = reader.ReadUInt16();
                     this.ResponseLengths.Add(val);
                 }
            }
            catch (Exception)
            {
                // Any failure, including a short final entry, is reported as an unpack error on
                // ResponseLengths.
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("ResponseLengths");
            }
        }
    }
}
