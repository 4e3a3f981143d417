using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.ScalarFields;
using Ixnedex.Host.Messages.Version1.BasicFields;
using Ixnedex.Host.Messages.Version1.CompositeFields;
using Ixnedex.Host.Messages.Version1.ListFields;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent {
    #region util class
    /// <summary>Get OLT L3 dynamic entries.</summary>
    public class GetL3DhcpDynamicEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetL3DhcpDynamicEntriesUtil> {
        /// <summary>
        /// May be null when the parameterless constructor is used. In that case TryGet passes null
        /// on to the request's send.
        /// </summary>
        private OltCommunication olt;

        private LogLink target;
        /// <summary>Target OLT logical link.</summary>
        public LogLink Target {
            get { return target; }

            set {
                // Same rules as the message's Target: assigning the same value is ignored, and
                // null is rejected.
                if (value == Target) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        private UInt16 reserved;
        /// <summary>Reserved -- do not use.</summary>
        public UInt16 Reserved {
            get { return reserved; }
            set {
                if (value == Reserved) return;
                reserved = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>Number of elements in Entries.</summary>
        public UInt16 EntriesCount {
            get { return (UInt16)Entries.Count; }
        }

        private BoundedList<OltL3EntryData> entries;
        /// <summary>Dynamic entries.</summary>
        public BoundedList<OltL3EntryData> Entries {
            get { return entries; }

            set {
                if (value == Entries) return;
                if (value == null) throw new ArgumentNullException();
                // The bounds check also applies when TryGet copies the response list, so a
                // response list must carry the same bounds as this one's.
                if ((value.MinimumEntries != entries.MinimumEntries) || (value.MaximumEntries != entries.MaximumEntries)) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                entries = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
            }
        }


        /// <summary>Create a new GetL3DhcpDynamicEntriesUtil object that contains the default values for all of its fields.</summary>
        public GetL3DhcpDynamicEntriesUtil(OltCommunication olt)
            : base() {
                // The connection is only stored. No communication happens until Get or TryGet.
                ReInitializeOltConnection(olt);

                target = new LogLink();
                reserved = 0;
                entries = new BoundedList<OltL3EntryData>();
        }
        /// <summary>Create a new GetL3DhcpDynamicEntriesUtil object that contains the default values for all of its fields.</summary>
        public GetL3DhcpDynamicEntriesUtil()
            : this(null) { }

        /// <summary>Update the OLT instance this message will use to read/write data.</summary>
        public void ReInitializeOltConnection(OltCommunication olt) { this.olt = olt; }

        /// <summary>Read the message data from the OLT using an existing continuous connection.</summary>
        /// <exception cref="OltCommunicationLib.SendMessageException">Thrown if no continuous connection exists or the send process fails.</exception>
        /// <exception cref="OltResponseErrorRecievedException">Thrown if the OLT returns a non-success ErrorCode.</exception>
        /// <exception cref="MessageUnpackException">Thrown if the OLT response could not be read.</exception>
        public void Get() { this.TryGet().ThrowErrorExceptions(); }
        /// <summary>Attempt to read the message data from the OLT using an existing continuous connection.
        /// <para><seealso cref="OltCommunication.TrySend(IMessageRequest, IMessageResponse)"/></para></summary>
        public GetL3DhcpDynamicEntriesRequest.SendResult TryGet() {
            GetL3DhcpDynamicEntriesRequest req = new GetL3DhcpDynamicEntriesRequest();
            // The request is addressed with this object's current Target, so Target must be set
            // before calling Get or TryGet.
            req.Target = this.Target;

            GetL3DhcpDynamicEntriesRequest.SendResult result = req.TrySend(olt);
            // Fields are copied only on success. On failure this object keeps its previous values
            // and the result carries the error.
            if (result.IsSuccess) {
                this.Target = result.Response.Target;
                this.Reserved = result.Response.Reserved;
                // The response's list is taken by reference, not cloned, so this object shares it
                // with result.Response.
                this.Entries = result.Response.Entries;
            }
            return result;
        }

        #region Cloning

        /// <summary>Clone this object.</summary>
        public GetL3DhcpDynamicEntriesUtil Clone() {
            // The clone shares the same connection object while getting its own copies of Target
            // and Entries.
            GetL3DhcpDynamicEntriesUtil cloned = new GetL3DhcpDynamicEntriesUtil(this.olt);
            cloned.Target = this.Target.Clone();
            cloned.Reserved = this.Reserved;
            cloned.Entries = this.Entries.Clone();
            return cloned;
        }
        /// <summary>Clone this object.</summary>
        Object ICloneable.Clone() { return this.Clone(); }

        #endregion // Cloning

        /// <summary>Check equality of two GetL3DhcpDynamicEntriesUtil objects.</summary>
        public Boolean Equals(GetL3DhcpDynamicEntriesUtil other) {
            if (other == null) { return false; }
            if (Target.Equals(other.Target) == false) { return false; }
            if (Reserved.Equals(other.Reserved) == false) { return false; }
            if (!Entries.EntriesEqual(other.Entries)) { return false; }
            return true;
        }


        /// <summary>Write the contents of the GetL3DhcpDynamicEntriesUtil object to a byte stream.</summary>
        public override void Pack(BinaryWriter writer) {
            Target.Pack(writer);
            writer.Write(Reserved);
            // Layout matches the response message exactly: Target, Reserved, two-byte count, then
            // the entries.
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++) {
                Entries[i].Pack(writer);
            }
        }

        /// <summary>Read the contents of a GetL3DhcpDynamicEntriesUtil object from a byte stream.</summary>
        /// <exception cref="MessageUnpackException">Thrown if the GetL3DhcpDynamicEntriesUtil object could not be read from the byte stream.</exception>
        public override void Unpack(BinaryReader reader) {
            try {
                Target.Unpack(reader);
            } catch (MessageUnpackException exc) {
                throw new MessageUnpackException("Target", exc.FailurePath);
            }

            try {
                Reserved = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("Reserved");
            }

            UInt16 entriesCount = 0;
            try {
                entriesCount = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("EntriesCount");
            }
            try {
                // Clearing first means Unpack replaces the entries rather than appending to them.
                // A failure partway leaves only the entries read so far.
                Entries.Clear();
                while(Entries.Count < entriesCount) {
                    var tmp = new OltL3EntryData();
                    tmp.Unpack(reader);
                    Entries.Add(tmp);
                }
            } catch (MessageUnpackException exc) {
                throw new MessageUnpackException("Entries", exc.FailurePath);
            }
        }
    }
    #endregion // util class
}
