using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    // Start hand-written code 1
    // End hand-written code 1

    public class DeleteOltIPMulticastGroupsUtil : 
        PackableNotifyBase, ICloneable, IEquatable<DeleteOltIPMulticastGroupsUtil>
    {
        // Start hand-written code 2
        // End hand-written code 2

        #region Setup
        private OltCommunication olt;
        #endregion

        #region Additional Properties
        /// <summary>
        /// The bounds set on this list are fixed for the lifetime of the object, because the Groups
        /// setter rejects a list with different bounds.
        /// </summary>
        private BoundedList<IgmpOneGroupLeave> groups;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a utility class for initially deleting OLT IP multicast groups with default options.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object to send messages over.</param>
        public DeleteOltIPMulticastGroupsUtil(OltCommunication olt)
        {
            // A null link is accepted here. It only fails later, when a send uses it.
            this.ReInitializeOltConnection(olt);

            // The groups list starts empty, so TryDelete with no groups added sends a request with
            // no entries.
            this.groups = new BoundedList<IgmpOneGroupLeave>();

            // Start hand-written code 4
            // End hand-written code 4

        }
        /// <summary>
        /// Creates a utility class for initially deleting OLT IP multicast groups with default options.
        /// </summary>
        public DeleteOltIPMulticastGroupsUtil()
            : this(null)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// IGMP groups to leave on OLT.
        /// </summary>
        public BoundedList<IgmpOneGroupLeave> Groups
        {
            // This returns the stored list. Changes made to it change what TryDelete sends.
            get { return this.groups; }
            set
            {
                // Assigning the same list again is ignored.
                if (value == this.Groups)
                    return;

                // The null check must run first, because the bounds check reads properties of
                // value.
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the same entry bounds.
                if (value.MinimumEntries != this.groups.MinimumEntries || value.MaximumEntries != this.groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                // The caller's list is stored by reference.
                this.groups = value;
                // The change event is raised after the new list has been stored.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Re-initializes the OLT connection to a different OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object to use for communication.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Later sends use the new link. Passing null is not rejected.
            this.olt = olt;
        }

        #region Delete
        /// <summary>
        /// Deletes OLT IP multicast groups.
        /// </summary>
        public void Delete()
        {
            // Recorded errors are rethrown as exceptions.
            this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to delete OLT IP multicast groups.
        /// </summary>
        /// <returns>The result of the Delete OLT IP Multicast Groups Request command.</returns>
        public DeleteOltIPMulticastGroupsRequest.SendResult TryDelete()
        {
            // A new request is built on every call, so no message state carries over between
            // calls.
            DeleteOltIPMulticastGroupsRequest msg = new DeleteOltIPMulticastGroupsRequest();

            // This assignment shares the list with the request instead of copying it. It needs the
            // two default lists to have the same bounds, or the setter throws.
            msg.Groups = Groups;

            // Start hand-written code 6
            // End hand-written code 6

            DeleteOltIPMulticastGroupsRequest.SendResult response = msg.TrySend(olt);

            // Start hand-written code 7
            // End hand-written code 7
            return response;
        }
        #endregion
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Returns a deep copy of this object.
        /// </summary>
        public DeleteOltIPMulticastGroupsUtil Clone()
        {
            // The clone keeps the same link, which is shared, not copied.
            DeleteOltIPMulticastGroupsUtil x = new DeleteOltIPMulticastGroupsUtil(this.olt);

            // The group entries are copied so the two utilities do not share a list.
            x.Groups = Groups.Clone();

            // The copy holds the same link and its own copy of the groups.
            return x;
        }

        /// <summary>
        /// This is the explicit ICloneable path.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region IEquatable<DeleteOltIPMulticastGroupsUtil> Members

        /// <summary>
        /// Only the group entries are compared. The link is ignored.
        /// </summary>
        public bool Equals(DeleteOltIPMulticastGroupsUtil other)
        {
            // Null is never equal.
            if (other == null)
                return false;

            // Two utilities that use different OLTs compare as equal if their groups match.
            return this.Groups.EntriesEqual(other.Groups);
        }
        #endregion

        #region PackableBase Members

        /// <summary>
        /// The layout matches the request Pack: the entries are written back to back with no count.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // An empty list writes nothing.
            for (int i = 0; i < this.Groups.Count; i++)
            {
                // Each entry writes its own bytes.
                this.Groups[i].Pack(writer);
            }
        }

        /// <summary>
        /// The stream must hold only group entries, because reading goes on until the stream ends.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Only unpack errors are wrapped with the Groups path.
            try
            {
                // The existing entries are dropped before reading.
                this.Groups.Clear();
                // The loop ends at the end of the stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // A new entry object is made for each item read.
                    IgmpOneGroupLeave item = new IgmpOneGroupLeave();
                    // A short entry throws here.
                    item.Unpack(reader);
                    // The entry is added to the bounded list.
                    this.Groups.Add(item);
                }
            }
            catch (MessageUnpackException exc) { throw new MessageUnpackException("Groups", exc.FailurePath); }
        }
        #endregion
    }
}
