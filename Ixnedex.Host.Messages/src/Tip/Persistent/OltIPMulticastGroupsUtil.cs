#region

using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    ///     Utility class to simplify the adding and getting of igmp static group operations. 
    /// </summary>
    /// <remarks> Discussion:
    ///     <para>This util class allows you to manipulate the IGMP static multicast groups for the given OLT. </para>
    /// </remarks>
    public class OltIPMulticastGroupsUtil : PackableNotifyBase, ICloneable, IEquatable<OltIPMulticastGroupsUtil>
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, until ReInitializeOltConnection
        /// supplies a connection.
        /// </summary>
        private OltCommunication olt;
        private BoundedList<IgmpOneGroupAddGet> groups;

        /// <summary>
        ///     Creates a new instance of OltIPMulticastGroupsUtil
        /// </summary>
        public OltIPMulticastGroupsUtil(OltCommunication olt)
        {
            // The null check in Groups reads this.groups, so the list must exist before any
            // assignment goes through the property setter; this constructor writes the field
            // directly.
            this.ReInitializeOltConnection(olt);
            this.groups = new BoundedList<IgmpOneGroupAddGet>();
        }

        /// <summary>
        ///     Creates a new instance of OltIPMulticastGroupsUtil
        /// </summary>
        public OltIPMulticastGroupsUtil()
            : this(null)
        {
        }

        /// <summary>
        ///     Gets/sets the List of IGMP static multicast groups
        /// </summary>
        public BoundedList<IgmpOneGroupAddGet> Groups
        {
            get { return this.groups; }
            set
            {
                // Reassigning the same list instance is a no-op and raises no PropertyChanged.
                if (value == this.Groups) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must carry the same entry bounds as the current one, so the
                // bounds chosen at construction hold for the life of the object.
                if (value.MinimumEntries != this.groups.MinimumEntries ||
                    value.MaximumEntries != this.groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.groups = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameMacros.GetPropertyName(() => this.Groups)));
            }
        }

        /// <summary>
        ///     Performs the logic needed to connect to a new instance of OltCommunication
        /// </summary>
        /// <param name="olt">The new OltCommunication instance to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        ///     Performs the IGMP static group add for the OLT
        /// </summary>
        /// <exception cref="MessageException">
        ///     Performs error checking on the exchange, and will throw exceptions related to the
        ///     exchange.
        /// </exception>
        public void Add()
        {
            this.TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        ///     Performs the IGMP static group add for the OLT
        /// </summary>
        public AddOltIPMulticastGroupsRequest.SendResult TryAdd()
        {
            // The request is handed this object's own list instance, not a copy.
            var message = new AddOltIPMulticastGroupsRequest {Groups = this.Groups,};

            AddOltIPMulticastGroupsRequest.SendResult result = message.TrySend(this.olt);

            return result;
        }

        /// <summary>
        ///     Performs the IGMP static group get request from the OLT, and updates the values in the class
        /// </summary>
        /// <exception cref="MessageException">
        ///     Performs error checking on the exchange, and will throw exceptions related to the
        ///     exchange.
        /// </exception>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        ///     Performs the IGMP static group get request from the OLT, and updates the values in the class
        /// </summary>
        public GetOltIPMulticastGroupsRequest.SendResult TryGet()
        {
            // The current list goes out with the get request; on success it is replaced by the
            // list from the response, which must have the same MinimumEntries and MaximumEntries
            // or the setter throws.
            var message = new GetOltIPMulticastGroupsRequest {Groups = this.Groups,};

            GetOltIPMulticastGroupsRequest.SendResult result = message.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.Groups = result.Response.Groups;
            }

            return result;
        }

        /// <summary>
        ///     Makes a deep copy of this class
        /// </summary>
        public OltIPMulticastGroupsUtil Clone()
        {
            var clone = new OltIPMulticastGroupsUtil(this.olt);

            // Assigning through the setter means the cloned list must keep the same bounds as the
            // new instance's default list.
            clone.Groups = this.Groups.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        ///     Performs an equality check on all fields
        /// </summary>
        public bool Equals(OltIPMulticastGroupsUtil other)
        {
            if ((object) other == null) return false;
            // Equality looks only at the group entries; the OLT connection is not compared.
            return this.Groups.EntriesEqual(other.Groups);
        }


        /// <summary>
        ///     Packs this message into the byte buffer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Groups are written back to back with no count prefix, so a reader finds the end only
            // by reaching the end of the stream.
            for (int i = 0; i < this.Groups.Count; i++)
            {
                this.Groups[i].Pack(writer);
            }
        }

        /// <summary>
        ///     Populates this message from the byte buffer
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Existing entries are dropped first, so a partial read leaves only the groups
                // decoded before the failure.
                this.Groups.Clear();
                // Reads groups until the stream runs out; an empty stream gives an empty list, and
                // a trailing partial group fails inside IgmpOneGroupAddGet.Unpack.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var temp = new IgmpOneGroupAddGet();
                    temp.Unpack(reader);
                    this.Groups.Add(temp);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Prefixes the failure path with "Groups" so the caller can see which field
                // failed.
                throw new MessageUnpackException("Groups", ex.FailurePath);
            }
        }
    }
}
