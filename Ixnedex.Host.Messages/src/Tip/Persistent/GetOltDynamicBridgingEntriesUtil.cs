/*
 * Keeps a local copy of one link's dynamic bridging entries and refreshes it from an OLT. TryGet
 * builds a request from the current Link and sends it over the stored connection. On success it
 * replaces Link and DynamicMacs with the values from the response; Get does the same and then
 * raises any error. The connection is set by the constructor or later through
 * ReInitializeOltConnection, and has to be non-null before Get or TryGet runs. Pack and Unpack use
 * the response message's body layout, and neither they nor Equals involve the connection.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Util to use the GetOltDynamicBridgingEntriesRequest/Response
    /// </summary>
    public class GetOltDynamicBridgingEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltDynamicBridgingEntriesUtil> {
        /// <summary>
        /// May be null, because the parameterless constructor passes null through
        /// ReInitializeOltConnection.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private MacAddress link;

        /// <summary>
        /// After a successful TryGet this is the response's own list object. Its bounds are held
        /// fixed by the setter check.
        /// </summary>
        private BoundedList<MacAddress> dynamicMacs;

        
        public GetOltDynamicBridgingEntriesUtil(OltCommunicationLib.OltCommunication olt) {
            // Only stores the reference. Nothing is sent or checked until TryGet runs.
            ReInitializeOltConnection(olt);
            this.link = new MacAddress();
            this.dynamicMacs = new BoundedList<MacAddress>();
        }

        public GetOltDynamicBridgingEntriesUtil() : this(null) { }
        

        
        public MacAddress Link {
            get { return link; }
            set {
                if (value == this.Link) return;
                if (value == null) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        
        public ushort DynamicMacsCount {
            get { return (ushort) DynamicMacs.Count; }
        }

        public BoundedList<MacAddress> DynamicMacs {
            get { return dynamicMacs; }
            set {
                if (value == this.DynamicMacs) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != dynamicMacs.MinimumEntries) ||
                     (value.MaximumEntries != dynamicMacs.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                dynamicMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DynamicMacs"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// Gets all the items in this class from the OLT
        /// </summary>
        /// <exception cref="OltCommunicationLib.TimeoutException">Olt did not respond within the normal amount of time</exception>
        /// <exception cref="OltCommunicationLib.ConnectionClosedException">The connection to the OLT closed before we could get a response</exception>
        /// <exception cref="OltCommunicationLib.InvalidResponseException">OLT returned a response that could not be parsed correctly</exception>
        public void Get() {
            TryGet().ThrowErrorExceptions();
        }

        public GetOltDynamicBridgingEntriesRequest.SendResult TryGet() {
            GetOltDynamicBridgingEntriesRequest request = new GetOltDynamicBridgingEntriesRequest();

            // The request shares this object's MacAddress instance rather than a copy.
            request.Link = this.Link;
            // Can still throw if the reply's Link differs from the one sent. Other failures come
            // back in the result.
            GetOltDynamicBridgingEntriesRequest.SendResult result = request.TrySend(olt);
            // On failure, Link and DynamicMacs keep their previous values.
            if (result.IsSuccess) {

                // The response Link has already been checked equal to the request's, so this only
                // swaps in the response's instance.
                this.Link = result.Response.Link;
                // Takes the response's list object itself, not a copy. The setter accepts it only
                // when its bounds match this object's current list.
                this.DynamicMacs = result.Response.DynamicMacs;
            }
            return result;
        }

        public GetOltDynamicBridgingEntriesUtil Clone() {
            // The clone uses the same connection object but gets its own copies of Link and the
            // list.
            GetOltDynamicBridgingEntriesUtil newObj = new GetOltDynamicBridgingEntriesUtil(this.olt);

            newObj.Link = this.Link.Clone();
            newObj.DynamicMacs = this.DynamicMacs.Clone();
            return newObj;
        }
 
        object ICloneable.Clone() { return this.Clone(); }
 
        public bool Equals(GetOltDynamicBridgingEntriesUtil other) {
            if (other == null) return false;

            // The connection is not part of the comparison.
            return Link.Equals(other.Link) &&
                    DynamicMacs.EntriesEqual(other.DynamicMacs);
        }      

        public override void Pack(BinaryWriter writer) {

            Link.Pack(writer);
            // Same layout as the response message: Link, a 2-byte count, then 6 bytes per MAC.
            writer.Write(DynamicMacsCount);
            for (int i = 0; i < DynamicMacs.Count; i++)
            {
                DynamicMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader) {
            try { Link.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Link"); }
            
            ushort lDynamicMacsCount = 0;
            try { lDynamicMacsCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("DynamicMacsCount"); }
            
            try
            {
                // Clearing first makes repeated Unpack calls replace the list contents. A count of
                // 0 leaves the list empty.
                DynamicMacs.Clear();
                while (DynamicMacs.Count < lDynamicMacsCount)
                {
                    MacAddress newElement = new MacAddress();
                    newElement.Unpack(reader);
                    DynamicMacs.Add(newElement);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DynamicMacs");
            }
        }
    }
}
