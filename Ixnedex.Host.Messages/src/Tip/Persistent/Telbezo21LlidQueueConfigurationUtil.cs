/*
 * Keeps a local copy of one ONU port's TELBEZO 2.1 LLID/queue table and syncs it with an OLT
 * through messages 592 and 593. Callers set TargetPort and a connection, either in the constructor
 * or through ReInitializeOltConnection, before fetching or writing. TryGet sends a Get request for
 * the port and, on success, replaces both TargetPort and LlidQueueTable with the reply's values.
 * TrySet sends the current port and table, and on success takes back only the port. Get and Set
 * are the same calls followed by ThrowErrorExceptions. Pack and Unpack use one layout: port label,
 * one-byte count, then table entries.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent
{
	using System;
	using System.IO;
	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;

    public class Telbezo21LlidQueueConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21LlidQueueConfigurationUtil>
    {
        /// <summary>
        /// The parameterless constructor leaves this null, and TryGet and TrySet pass it unchanged
        /// to TrySend.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabelBase targetPort;
        private BoundedList<Telbezo21OnuLlidQueue> llidQueueTable;

        public Telbezo21LlidQueueConfigurationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // Starts with a TelbezoOnuPortLabel21 and an empty table; the table's bounds are the
            // ones the LlidQueueTable setter later enforces.
            targetPort = new TelbezoOnuPortLabel21();
            llidQueueTable = new BoundedList<Telbezo21OnuLlidQueue>();
        }
        
        public Telbezo21LlidQueueConfigurationUtil()
            : this(null)
        {
        }
        
        #region Properties

        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // Assigning the current value returns early without raising PropertyChanged.
                if (value == TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        public byte LlidQueueTableCount
        {
            get 
            {
                // Narrowed to a byte to match the one-byte count field written by Pack.
                return (byte)LlidQueueTable.Count;
            }
        }

        public BoundedList<Telbezo21OnuLlidQueue> LlidQueueTable
        {
            get
            {
                return llidQueueTable;
            }
            set
            {
                if (value == LlidQueueTable)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement table must keep the current MinimumEntries and MaximumEntries, so
                // a reply or clone with other bounds throws here.
                if (value.MinimumEntries != llidQueueTable.MinimumEntries ||
                            value.MaximumEntries != llidQueueTable.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                llidQueueTable = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LlidQueueTable"));
            }
        }
        
        #endregion // Message Properties

        #region Operations

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {            
            TryGet().ThrowErrorExceptions();
        }

        public GetTelbezo21LlidQueueConfigurationRequest.SendResult TryGet()
        {
            GetTelbezo21LlidQueueConfigurationRequest request = new GetTelbezo21LlidQueueConfigurationRequest();
            // Only the port is sent; the local table plays no part in a Get.
            request.TargetPort = TargetPort;
            GetTelbezo21LlidQueueConfigurationRequest.SendResult response = request.TrySend(olt);
            if (response.IsSuccess)
            {
                // Both values are replaced through their setters only on success, so a failed send
                // leaves local state unchanged.
                TargetPort = response.Response.TargetPort;
                LlidQueueTable = response.Response.LlidQueueTable;
            }
            return response;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetTelbezo21LlidQueueConfigurationRequest.SendResult TrySet()
        {
            SetTelbezo21LlidQueueConfigurationRequest request = new SetTelbezo21LlidQueueConfigurationRequest();
            request.TargetPort = TargetPort;
            request.LlidQueueTable = LlidQueueTable;
            SetTelbezo21LlidQueueConfigurationRequest.SendResult response = request.TrySend(olt);
            if (response.IsSuccess)
            {
                // Only the port is taken from the Set reply; LlidQueueTable keeps the table that
                // was sent.
                TargetPort = response.Response.TargetPort;
            }
            return response;
        }
        #endregion

        #region ICloneable implementation

        public Telbezo21LlidQueueConfigurationUtil Clone()
        {
            // The clone shares this object's connection, while the port and table are passed
            // through their own Clone methods.
            Telbezo21LlidQueueConfigurationUtil clone = new Telbezo21LlidQueueConfigurationUtil(olt);

            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.LlidQueueTable = LlidQueueTable.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion // ICloneable implementation

        #region IEquatable<Telbezo21LlidQueueConfigurationUtil> Members

        public bool Equals(Telbezo21LlidQueueConfigurationUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality covers the port and the table entries, not the connection.
            return (TargetPort.Equals(other.TargetPort) && 
            LlidQueueTable.EntriesEqual(other.LlidQueueTable));
        }
        #endregion // IEquatable<Telbezo21LlidQueueConfigurationUtil> Members
        public override void Pack(BinaryWriter writer)
        {
            // Layout is the port label, then a one-byte count, then each entry; for example, two
            // entries give the label bytes, a count of 2 and two entry records.
            TargetPort.Pack(writer);
            writer.Write(LlidQueueTableCount);
            for (int i = 0; i < LlidQueueTable.Count; i++)
            {
                LlidQueueTable[i].Pack(writer);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Value:   TargetPort
            try
            {
                // TargetPort is replaced by the label that StaticUnpack returns rather than
                // unpacked in place; a failure is re-raised with "TargetPort" on its failure path.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException mue)
            {
                throw new MessageUnpackException("TargetPort", mue.FailurePath);
            }
            
            // Value:   LlidQueueTableCount
            byte llidQueueTableCount = 0;
            try
            {
                // Any failure while reading the count is reported as a MessageUnpackException that
                // names LlidQueueTableCount.
                llidQueueTableCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LlidQueueTableCount");
            }
            
            // Value:   LlidQueueTable
            try
            {
                // Clearing first makes Unpack replace the table instead of appending; a count of 0
                // leaves it empty.
                LlidQueueTable.Clear();
                while (LlidQueueTable.Count < llidQueueTableCount)
                {
                    Telbezo21OnuLlidQueue tempLlidQueueTable = new Telbezo21OnuLlidQueue();
                    tempLlidQueueTable.Unpack(reader);
                    LlidQueueTable.Add(tempLlidQueueTable);
                }
            }
            catch (MessageUnpackException mue)
            {
                // Adds "LlidQueueTable" to the failure path of an error raised by an entry's
                // Unpack; other exception types are not caught here.
                throw new MessageUnpackException("LlidQueueTable", mue.FailurePath);
            }
        }
    }
}
