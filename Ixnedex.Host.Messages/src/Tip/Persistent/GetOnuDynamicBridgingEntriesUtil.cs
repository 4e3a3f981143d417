/*
 * Holds the port and MAC list of message 53 together with an OLT connection. TryGet fills the
 * object by sending a request for the current port and copying the reply into its own fields. Get
 * does the same and then calls ThrowErrorExceptions. It packs, unpacks, clones and compares like
 * the response class, and the connection is left out of equality.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent {
    public class GetOnuDynamicBridgingEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuDynamicBridgingEntriesUtil> {
        /// <summary>
        /// Set only through ReInitializeOltConnection. The parameterless constructor passes null,
        /// so a connection must be supplied before TryGet is called.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private PortLabel port;
        private BoundedList<MacAddress> dynamicMacs;


        #region Constructor(s)
        public GetOnuDynamicBridgingEntriesUtil(OltCommunicationLib.OltCommunication olt) {
            ReInitializeOltConnection(olt);

            this.port = new PortLabel();
            this.dynamicMacs = new BoundedList<MacAddress>();

        }

        public GetOnuDynamicBridgingEntriesUtil()
            : this(null) {
        }
        #endregion
        #region Persistent Properties
        //#Name persisted
        public PortLabel Port {
            get { return port; }
            set {
                // A value equal under == raises no event. Null throws, so the port is never null.
                if (value == this.Port) return;
                if (value == null) throw new ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Derived from the list length and cast to ushort for the 2-byte wire count.
        /// </summary>
        public ushort DynamicMacsCount { get { return (ushort)this.DynamicMacs.Count; } }

        //#Name persisted
        public BoundedList<MacAddress> DynamicMacs {
            get { return dynamicMacs; }
            set {
                if (value == this.DynamicMacs) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must have the same minimum and maximum entries as the current
                // list, or ArgumentException is thrown.
                if (value.MinimumEntries != this.dynamicMacs.MinimumEntries
                      || value.MaximumEntries != this.dynamicMacs.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");



                dynamicMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DynamicMacs"));
            }
        }

        #endregion
        #region Normal Methods

        /// <summary>
        /// Replaces the connection used by later TryGet calls. A clone made earlier keeps whichever
        /// connection it was given.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            this.olt = olt;
        }



        public void Get() {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Builds a request from the current Port and sends it without throwing on error. Only on
        /// success are Port and DynamicMacs replaced from the response. On failure the object keeps
        /// its old values, and the result is returned in both cases.
        /// </summary>
        public GetOnuDynamicBridgingEntriesRequest.SendResult TryGet() {
            var request = new GetOnuDynamicBridgingEntriesRequest();
            request.Port = Port;

            var result = request.TrySend(olt);
            if (result.IsSuccess) {
                this.Port = result.Response.Port;
                // This object now holds the response's list instance. Both lists start as
                // parameterless BoundedLists, and the response fills its list in place while
                // unpacking, so the bounds check in the setter matches.
                this.DynamicMacs = result.Response.DynamicMacs;
            }
            return result;
        }



        #endregion

        public GetOnuDynamicBridgingEntriesUtil Clone() {
            // The clone reuses the same connection, while the port and list are deep-copied.
            var result = new GetOnuDynamicBridgingEntriesUtil(this.olt);

            result.Port = Port.Clone();
            result.DynamicMacs = DynamicMacs.Clone();

            return result;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Compares the port and the list entries only, so two objects with different connections
        /// can be equal.
        /// </summary>
        public bool Equals(GetOnuDynamicBridgingEntriesUtil other) {
            if ((object)other == null) return false;

            return this.Port.Equals(other.Port)
                     && this.DynamicMacs.EntriesEqual(other.DynamicMacs);
        }

        #region IMessagePart Members

        /// <summary>
        /// Same layout as the response: the port, a 2-byte count, then each MAC.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            Port.Pack(writer);
            writer.Write(DynamicMacsCount);
            for (int i = 0; i < DynamicMacs.Count; ++i) {
                DynamicMacs[i].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            try { Port.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Port"); }

            ushort DynamicMacsCount = 0;
            try { DynamicMacsCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("DynamicMacsCount"); }
            try {
                DynamicMacs.Clear();
                while (DynamicMacs.Count < DynamicMacsCount) {
                    MacAddress d = new MacAddress();
                    d.Unpack(reader);
                    DynamicMacs.Add(d);
                }
            } catch (Exception) { throw new MessageUnpackException("DynamicMacs"); }
        }
        #endregion
    }
}
