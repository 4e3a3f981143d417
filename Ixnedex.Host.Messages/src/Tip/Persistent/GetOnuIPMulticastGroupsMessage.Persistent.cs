using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using MF = Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// User friendly wrapper for the ONU IP Multicast Groups messages
    /// </summary>
	public class OnuIPMulticastGroupsUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<OnuIPMulticastGroupsUtil>
    {
        /// <summary>
        /// Initializes a new instance of the OnuIPMulticastGroupsUtil class with a specified OLT connection object
        /// </summary>
        /// <param name="olt">OLT connection object</param>
        public OnuIPMulticastGroupsUtil(OltCommunication olt)
        {
            // Init
            ReInitializeOltConnection(olt);
            // Both fields start non-null because the getters, Equals, Clone and Pack dereference
            // them without checks.
            onu = new MacAddress();
            // Its Minimum and MaximumEntries become the bounds every later Groups value must
            // match.
            groups = new BoundedList<OnuMulticastGroupConfig>();
        }

        /// <summary>
        /// Initializes a new instance of the OnuIPMulticastGroupsUtil class without initializing the OLT connection,
        /// <see cref="O:ReInitializeOltConnection" /> must be called on this instance before communicating.
        /// </summary>
        /// <seealso cref="O:ReInitializeOltConnection(OltCommunicationLib.OltCommunication)"/>
        public OnuIPMulticastGroupsUtil() : this(null) { }

        #region Fields

        private OltCommunication olt;
        private MacAddress onu;
        private BoundedList<OnuMulticastGroupConfig> groups;

        #endregion

        #region Properties

        /// <summary>Accessor for Onu</summary>
        public MacAddress Onu
        {
            get {return onu;}
            set {
                // Setting an equal value returns early, so no change event fires; the null check
                // comes only after this test.
                if ( value == Onu )
                    return;
                if ( value == null)
                    throw new System.ArgumentNullException();
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>Accessor for GroupsCount</summary>
        public byte GroupsCount { get { return (byte)Groups.Count; } }

        /// <summary>Accessor for Groups</summary>
        public BoundedList<OnuMulticastGroupConfig> Groups
        {
            get {return groups;}
            set {
                if ( value == Groups )
                    return;
                if ( value == null)
                    throw new System.ArgumentNullException();
                // A list whose bounds differ is refused, so the bounds set at construction stay
                // for the life of the object.
                if ( value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        #endregion

        /// <summary>
        /// Replaces the OLT connection for this OnuIPMulticastGroupsUtil instance
        /// </summary>
        /// <param name="olt">New OLT connection</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // A null connection is stored as is; sending before a real connection is set fails at
            // the first send.
            this.olt = olt;
        }

        /// <summary>
        /// Sends a Get request
        /// </summary>
        /// <exception cref="MessageDeliveryFailedException">If message delivery fails or new data contained in response fails validations (e.g. timeout)</exception>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a Get request without throwing on delivery failures
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If the ID fields of the response do not match the request</exception>
        public GetOnuIPMulticastGroupsRequest.SendResult TryGet()
        {
            // The request is sent for the currently stored Onu, so set Onu before calling.
            GetOnuIPMulticastGroupsRequest request = new GetOnuIPMulticastGroupsRequest
            {
                Onu = this.Onu
            };
            // A mismatched reply throws inside SendResult before either field below is touched.
            GetOnuIPMulticastGroupsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Fields are copied only on success; on failure the previous Onu and Groups
                // remain.
                this.Onu = result.Response.Onu;
                // The response's own list is stored, not a copy. Its bounds must match the current
                // ones, or the setter throws ArgumentException.
                this.Groups = result.Response.Groups;
            }
            return result;
        }

        /// <summary>
        /// Sends a Add request
        /// </summary>
        /// <exception cref="MessageDeliveryFailedException">If message delivery fails or new data contained in response fails validations (e.g. timeout)</exception>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a Add request without throwing on delivery failures
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If the ID fields of the response do not match the request</exception>
        public AddOnuIPMulticastGroupsRequest.SendResult TryAdd()
        {
            // The stored Groups list itself goes into the request, not a copy.
            AddOnuIPMulticastGroupsRequest request = new AddOnuIPMulticastGroupsRequest
            {
                Onu = this.Onu,
                Groups = this.Groups
            };
            AddOnuIPMulticastGroupsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only Onu is taken from the reply; the local Groups stays as it was sent.
                this.Onu = result.Response.Onu;
            }
            return result;
        }

        /// <summary>
        /// Sends a Delete request
        /// </summary>
        /// <exception cref="MessageDeliveryFailedException">If message delivery fails or new data contained in response fails validations (e.g. timeout)</exception>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a Delete request without throwing on delivery failures
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If the ID fields of the response do not match the request</exception>
        public DeleteOnuIPMulticastGroupsRequest.SendResult TryDelete()
        {
            // Sends the stored groups for removal; the local list is not emptied afterwards.
            DeleteOnuIPMulticastGroupsRequest request = new DeleteOnuIPMulticastGroupsRequest
            {
                Onu = this.Onu,
                Groups = this.Groups
            };
            DeleteOnuIPMulticastGroupsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // As with Add, only Onu is refreshed on success.
                this.Onu = result.Response.Onu;
            }
            return result;
        }

        #region Clone

        /// <summary>
        /// Makes a copy of the current instance
        /// </summary>
        /// <returns>New OnuIPMulticastGroupsUtil object</returns>
        public OnuIPMulticastGroupsUtil Clone()
        {
			// The clone uses the same connection object; only Onu and Groups are copied.
			OnuIPMulticastGroupsUtil clone = new OnuIPMulticastGroupsUtil(olt);
			clone.Onu = Onu.Clone();
			// The cloned list has the source's bounds, so it passes the bounds check in the
			// setter.
			clone.Groups = Groups.Clone();
			return clone;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Compare

        /// <summary>
        /// Compares two OnuIPMulticastGroupsUtil objects, for equality
        /// </summary>
        /// <param name="other">OnuIPMulticastGroupsUtil object to compare against others</param>
        /// <returns>true if then objects are equal, false otherwise</returns>
        public bool Equals(OnuIPMulticastGroupsUtil other)
        {
            if ( (object)other == null )
                return false;
            // The connection is ignored. Groups are compared by entries, so two separate lists
            // holding equal items count as equal.
            return  Onu.Equals(other.Onu) &&
                    Groups.EntriesEqual(other.Groups);
        }
        #endregion

        #region Pack Unpack

        /// <summary>
        /// Packs the value of this structure into the byte array
        /// </summary>
        /// <param name="writer">BinaryWriter based stream to pack self into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Layout: Onu, then one count byte, then each group in list order. Three groups give
            // the Onu bytes, 0x03, then three group encodings.
            Onu.Pack(writer);
            // The count takes one byte, so Unpack can read at most 255 groups.
            writer.Write((byte)Groups.Count);
            for (int i = 0; i < Groups.Count; i++)
                Groups[i].Pack(writer);
        }

        /// <summary>
        /// Unpacks the value of this structure from the byte array
        /// </summary>
        /// <param name="reader">BinaryReader based stream to unpack from</param>
        /// <exception cref="MessageUnpackException">Unpack failed (not enough data)</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Each stage's error is rethrown under its field name, so a failure names the field
            // that was being read.
            try { Onu.Unpack(reader); }
            	catch (System.Exception) { throw new MF.MessageUnpackException("Onu"); }
            byte groups_count = 0;
            try { groups_count = reader.ReadByte(); }
            	catch (System.Exception) { throw new MF.MessageUnpackException("GroupsCount"); }
            try {
                // Cleared first, so unpacking replaces the groups instead of appending. A count of
                // zero leaves the list empty.
                Groups.Clear();
                // Reads exactly groups_count items; a stream that ends early fails inside
                // item.Unpack.
                while (Groups.Count < groups_count)
                {
                	OnuMulticastGroupConfig item = new OnuMulticastGroupConfig();
                    item.Unpack(reader);
                    Groups.Add(item);
                }
            } catch (MF.MessageUnpackException e) { throw new MF.MessageUnpackException("Groups", e.FailurePath); }
        }
        #endregion
    }
}
