/*
 * Holds one link's Telbezo DBA settings, a target MAC and its DBA queue sets, and raises
 * PropertyChanged when either is replaced through its setter. Get or TryGet sends the MAC over the
 * stored OLT connection and, on success, copies the response's MAC and queue sets in. The same
 * state packs to a binary stream and unpacks from it as the MAC, one count byte, then each queue
 * set. Equals ignores the connection, and Clone shares it.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    #region Message definition persistent utility class
    /// <summary>
    /// Read/write the DBAs (Dynamic Bandwidth Allocation) parameters for a logical link.
    /// Request/Response message utility class.
    /// </summary>
    public class GetTelbezoLinkDbaUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoLinkDbaUtil>
    {
        private OltCommunication olt;

        private MacAddress targetMac;
        /// <summary>
        /// Starts as a default BoundedList. Because the setter requires matching MinimumEntries and
        /// MaximumEntries, those bounds stay fixed for the object's lifetime.
        /// </summary>
        private BoundedList<TelbezoDbaQueueSet> qSets;
        /// <summary>
        /// Constructor, takes OltCommunication object.
        /// </summary>
        public GetTelbezoLinkDbaUtil(OltCommunication olt)
        {
            // The parameterless constructor passes null here, so a connection has to be supplied
            // through ReInitializeOltConnection before TryGet has one to send over.
            ReInitializeOltConnection(olt);
            this.targetMac = new MacAddress();
            this.qSets = new BoundedList<TelbezoDbaQueueSet>();
        }

        /// <summary>
        /// Constructor for XML deserialization, does not initialize OltCommunication object.
        /// </summary>
        public GetTelbezoLinkDbaUtil() : this(null)
        {
        }

        /// <summary>
        /// Target link MAC address
        /// </summary>
        public MacAddress TargetMac
        {
            get { return this.targetMac; }

            set
            {
                if (value != this.TargetMac)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
 
                    this.targetMac = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
                }
            }
        }

        /// <summary>
        /// Number of elements in Q Sets
        /// </summary>
        public byte QSetsCount
        {
            // Derived from the list length rather than stored, so it stays in step with QSets; the
            // length is cast to a byte.
            get { return (byte)this.QSets.Count; }
        }

        /// <summary>
        /// DBA queue sets
        /// </summary>
        public BoundedList<TelbezoDbaQueueSet> QSets
        {
            get { return this.qSets; }

            set
            {
                if (value != this.QSets)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    
                    // A replacement list must keep the current bounds. For example, a list built
                    // with a different MaximumEntries raises ArgumentException.
                    if ((value.MinimumEntries != this.qSets.MinimumEntries) ||
                        (value.MaximumEntries != this.qSets.MaximumEntries))
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }

                    this.qSets = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("QSets"));
                }
            }
        }

        /// <summary>
        /// Reinitialize the OltCommunication object.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send request over UDP
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send request over UDP
        /// </summary>
        public GetTelbezoLinkDbaRequest.SendResult TryGet()
        {
            var request = new GetTelbezoLinkDbaRequest();
            
            request.TargetMac = this.TargetMac;

            var sendResult = request.TrySend(this.olt);

            if (sendResult.IsSuccess)
            {
                // Assigns the response's MAC and list by reference through the setters.
                // PropertyChanged fires for changed values, the bounds check applies to the
                // response list, and this object then shares those instances with the response.
                this.TargetMac = sendResult.Response.TargetMac;
                this.QSets = sendResult.Response.QSets;
            }

            return sendResult;
        }



        /// <summary>
        /// Create a deep copy of this object
        /// </summary>
        public GetTelbezoLinkDbaUtil Clone()
        {
            var newObj = new GetTelbezoLinkDbaUtil(this.olt);
            // Uses Clone on the MAC and on the list instead of sharing references; only the
            // connection is shared.
            newObj.TargetMac = this.TargetMac.Clone();
            newObj.QSets = this.QSets.Clone();

            return newObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Strongly typed equality comparison
        /// </summary>
        public bool Equals(GetTelbezoLinkDbaUtil other)
        {
            if (other == null) return false;
            bool result = true;
            result = result && this.TargetMac.Equals(other.TargetMac);
            // Queue sets are compared with EntriesEqual rather than by reference.
            result = result && this.QSets.EntriesEqual(other.QSets);
           return result;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Writes the MAC, then the count as one byte, then each queue set in list order, which
            // is the order Unpack reads back. For example, two sets give the MAC bytes, then 2,
            // then set 0 and set 1.
            this.TargetMac.Pack(writer);
            writer.Write(this.QSetsCount);
            for (int i = 0; i < this.QSets.Count; i++)
            {
                this.QSets[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing MacAddress and list objects rather than through the
                // setters, so no PropertyChanged is raised and any object sharing those instances
                // sees the new data.
                this.TargetMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }

            byte qSetsCount = 0;
            try
            {
                qSetsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QSetsCount");
            }

            try
            {
                this.QSets.Clear();
                // Reads entries until the list reaches the count byte: a count of 0 leaves the
                // list empty, and a count of 3 reads exactly three sets.
                while (this.QSets.Count < qSetsCount)
                {
                    var loopVar = new TelbezoDbaQueueSet();
                    loopVar.Unpack(reader);
                    this.QSets.Add(loopVar);
                }
            }
            catch (MessageUnpackException e)
            {
                // Wraps an element failure under QSets while keeping the inner FailurePath, so the
                // error names both the list and the part that failed.
                throw new MessageUnpackException("QSets", e.FailurePath);
            }
        }
    }

    #endregion
}
