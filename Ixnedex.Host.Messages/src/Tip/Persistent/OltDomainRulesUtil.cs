using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Remarks - No Remarks.
    /// This class is an overlay class for a messages in the Ixnedex.Host.Messages namespace. The purpose of 
    /// the Persistent overlay class is to hold the values of the message as properties and to expose API 
    /// methods to Get, Set, Delete, or interact with the device, depending on the type of message. See 
    /// the examples below for an example of how to use overlay classes.
    /// The properties of the class can be bound with client controls to provide automatic device communication.
    ///
    /// Example 1 - Persistence of an Item
    ///
    /// // Create a persistence class
    /// OltDomainRulesUtil p = new OltDomainRulesUtil();
    ///
    /// // set up the communication to the olt
    /// p.ReInitializeOltConnection(OltCom);
    ///
    /// // call the getter
    /// try
    /// {
    ///     p.Get();
    /// }
    /// catch (Exception ex)
    /// {
    ///     // Handle the error
    /// }
    ///
    /// // the p.Get() had populated the values of the persistence objects internal variables.
    /// // You may use these any way you would like including binding to UI components.
    ///
    /// Console.WriteLine(p.property);
    /// p.property = 5;
    ///
    /// // call the setter
    /// try
    /// {
    ///     p.Set();
    /// }
    /// catch (Exception ex)
    /// {
    ///     // Handle the error
    /// }
    /// </summary>
    public class OltDomainRulesUtil : PackableNotifyBase, ICloneable, IEquatable<OltDomainRulesUtil>
    {
        #region Constructors
        /// <summary>
        /// Creates a persistence object that can have the API methods called
        /// Once you have the methods called, the properties will be populated
        /// </summary>
        public OltDomainRulesUtil(OltCommunication olt)
        {
            // Stores the connection first; a null connection is kept as given, and sends made
            // without a connection depend on how the connection library handles null.
            ReInitializeOltConnection(olt);

            domainId = 0;
            flags = OltGlobalRulesFlags.None;
            // The rule lists hold at most 16 entries and the multicast list at most 4. The list
            // setters compare these bounds, so a replacement list must be built with the same
            // bounds.
            downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            multicastLinks = new BoundedList<DomainRulesMulticastLink>(-1, 4);
        }

        /// <summary>
        /// Creates a persistence object that can have the API methods called
        /// </summary>
        public OltDomainRulesUtil()
            : this(null)
        {
        }
        #endregion Constructors

        #region Fields

        /// <summary>
        /// The reference to the olt
        /// </summary>
        OltCommunication olt;

        /// <summary>
        /// Domain identifier to get/set/del Domain Rules on.
        /// </summary>
        UInt16 domainId;

        /// <summary>
        /// Flags indicating which of Downstream Rules, Upstream Rules and/or Multicast Links to process.
        /// </summary>
        OltGlobalRulesFlags flags;

        /// <summary>
        /// Rules for filtering downstream frames.
        /// </summary>
        BoundedList<OltRuleEntry> downstreamRules;

        /// <summary>
        /// Rules for filtering upstream frames.
        /// </summary>
        BoundedList<OltRuleEntry> upstreamRules;

        /// <summary>
        /// Links associating an upstream rule with a downstream rule for multicast VLAN replication.
        /// </summary>
        BoundedList<DomainRulesMulticastLink> multicastLinks;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Domain identifier to get/set/del Domain Rules on.
        /// </summary>
        public UInt16 DomainId
        {
            get => this.domainId;
            set
            {
                // Setting the same value raises no change event, so bound controls are not
                // refreshed for nothing.
                if (value == this.DomainId)
                    return;
                this.domainId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        /// <summary>
        /// Flags indicating which of Downstream Rules, Upstream Rules and/or Multicast Links to process.
        /// </summary>
        public OltGlobalRulesFlags Flags
        {
            get => this.flags;
            set
            {
                if (value == this.Flags)
                    return;
                this.flags = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Length of Downstream Rules.
        /// </summary>
        public Byte DownstreamRulesCount => (byte) (this.DownstreamRules.Count);

        /// <summary>
        /// Rules for filtering downstream frames.
        /// </summary>
        public BoundedList<OltRuleEntry> DownstreamRules
        {
            get => this.downstreamRules;
            set
            {
                // Assigning the list that is already held does nothing and raises no event.
                if (value == this.DownstreamRules)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must carry the same minimum and maximum entry bounds as the
                // current one, so the 16-entry cap cannot be changed this way.
                if (value.MinimumEntries != this.downstreamRules.MinimumEntries || value.MaximumEntries != this.downstreamRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.downstreamRules = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DownstreamRules"));
            }
        }

        /// <summary>
        /// Length of Upstream Rules.
        /// </summary>
        public Byte UpstreamRulesCount => (byte) (this.UpstreamRules.Count);

        /// <summary>
        /// Rules for filtering upstream frames.
        /// </summary>
        public BoundedList<OltRuleEntry> UpstreamRules
        {
            get => this.upstreamRules;
            set
            {
                if (value == this.UpstreamRules)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.upstreamRules.MinimumEntries || value.MaximumEntries != this.upstreamRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.upstreamRules = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpstreamRules"));
            }
        }
        /// <summary>
        /// Length of Multicast Links.
        /// </summary>
        public Byte MulticastLinksCount => (byte) (this.MulticastLinks.Count);

        /// <summary>
        /// Links associating an upstream rule with a downstream rule for multicast VLAN replication.
        /// </summary>
        public BoundedList<DomainRulesMulticastLink> MulticastLinks
        {
            get => this.multicastLinks;
            set
            {
                if (value == this.MulticastLinks)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.multicastLinks.MinimumEntries || value.MaximumEntries != this.multicastLinks.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.multicastLinks = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MulticastLinks"));
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Used to update the olt parameter of the persistence object.
        /// This is useful when a new olt connection is made, because the
        /// used olt connection needs to be changed without creating a
        /// new persistence object.
        /// </summary>
        /// <param name="olt">OltCommunication to use for the API methods</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get the values from the device and populate the properties
        /// Wrapper for TryGet which throws exceptions when an error occurs.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Try to Get the values from the device and populate the properties
        /// Wrapper for Get which does not throw exceptions when an error occurs.
        /// </summary>
        public GetOltDomainRulesRequest.SendResult TryGet()
        {
            GetOltDomainRulesRequest request = new GetOltDomainRulesRequest();
            request.DomainId = this.DomainId;
            // A failed send leaves every property as it was; only a successful reply overwrites
            // them.
            GetOltDomainRulesRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // DomainId is copied back from the reply, so after this call it holds the domain
                // the device answered for.
                this.DomainId = result.Response.DomainId;
                this.Flags = result.Response.Flags;
                // The response lists are taken as they are, not copied, so they must have the same
                // bounds as the helper's lists or the setters throw.
                this.DownstreamRules = result.Response.DownstreamRules;
                this.UpstreamRules = result.Response.UpstreamRules;
                this.MulticastLinks = result.Response.MulticastLinks;
            }
            return result;
        }

        /// <summary>
        /// Applies the values stored in the properties to the device
        /// Wrapper for TrySet which throws exceptions when an error occurs.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Try to Apply the values stored in the properties to the device
        /// Wrapper for Set which does not throw exceptions when an error occurs
        /// </summary>
        public SetOltDomainRulesRequest.SendResult TrySet()
        {
            SetOltDomainRulesRequest request = new SetOltDomainRulesRequest();
            request.DomainId = this.DomainId;
            // Flags tells the device which of the three lists to apply, so lists that are left out
            // are sent but not acted on.
            request.Flags = this.Flags;
            request.DownstreamRules = this.DownstreamRules;
            request.UpstreamRules = this.UpstreamRules;
            request.MulticastLinks = this.MulticastLinks;
            SetOltDomainRulesRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Only DomainId is taken from the reply; the rule lists keep the values that were
                // sent.
                this.DomainId = result.Response.DomainId;
            }
            return result;
        }

        /// <summary>
        /// Delete the item on the device
        /// Wrapper for TryDelete which throws exceptions when an error occurs.
        /// </summary>
        public void Delete()
        {
            this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Try to Delete the item on the device
        /// Wrapper for Delete which does not throw exceptions when an error occurs.
        /// </summary>
        public DeleteOltDomainRulesRequest.SendResult TryDelete()
        {
            DeleteOltDomainRulesRequest request = new DeleteOltDomainRulesRequest();
            request.DomainId = this.DomainId;
            // The same flags and lists as in Set are sent, so Flags limits what is removed.
            request.Flags = this.Flags;
            request.DownstreamRules = this.DownstreamRules;
            request.UpstreamRules = this.UpstreamRules;
            request.MulticastLinks = this.MulticastLinks;
            DeleteOltDomainRulesRequest.SendResult result = request.Send(this.olt);
            if (result.IsSuccess)
            {
                this.DomainId = result.Response.DomainId;
            }
            return result;
        }

        #endregion Public Methods

        #region Implementation of ICloneable

        /// <summary>
        /// Clone this persistent object
        /// </summary>
        /// <returns>A new object that is a deep copy of this object</returns>
        public OltDomainRulesUtil Clone()
        {
            var clone = new OltDomainRulesUtil(this.olt);

            clone.DomainId = this.DomainId;
            clone.Flags = this.Flags;
            // The lists are cloned so that changes to the copy do not affect this object. The
            // clone's lists have the bounds set in its constructor, so the setters accept them.
            clone.DownstreamRules = this.DownstreamRules.Clone();
            clone.UpstreamRules = this.UpstreamRules.Clone();
            clone.MulticastLinks = this.MulticastLinks.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Implementation of ICloneable

        #region Implementation of IEquatable<OltDomainRulesUtil>

        /// <summary>
        /// Compare persistent object equality
        /// </summary>
        /// <param name="other">Another object of the same type to compare this object to for equality</param>
        /// <returns>True if both objects are equal</returns>
        public bool Equals(OltDomainRulesUtil other)
        {
            if (other == null)
                return false;

            // The lists are compared by their entries, not by reference, so two helpers loaded
            // from the same device data are equal.
            return this.DomainId.Equals(other.DomainId)
                && this.Flags.Equals(other.Flags)
                && this.DownstreamRules.EntriesEqual(other.DownstreamRules)
                && this.UpstreamRules.EntriesEqual(other.UpstreamRules)
                && this.MulticastLinks.EntriesEqual(other.MulticastLinks);
        }

        #endregion Implementation of IEquatable<OltDomainRulesUtil>
        #region Implementation of IBytePackable

        /// <summary>
        /// Pack fields from this object to a binary stream
        /// </summary>
        /// <param name="writer">Little Endian binary stream writer to write packed byte data into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is DomainId as two bytes, Flags as one byte, then each list as a one-byte
            // count followed by its entries. Unpack reads the fields back in this same order.
            writer.Write(this.DomainId);
            writer.Write((Byte)this.Flags);
            writer.Write(this.DownstreamRulesCount);
            for (int i = 0; i < this.DownstreamRules.Count; ++i)
                this.DownstreamRules[i].Pack(writer);
            writer.Write(this.UpstreamRulesCount);
            for (int i = 0; i < this.UpstreamRules.Count; ++i)
                this.UpstreamRules[i].Pack(writer);
            writer.Write(this.MulticastLinksCount);
            for (int i = 0; i < this.MulticastLinks.Count; ++i)
                this.MulticastLinks[i].Pack(writer);
        }

        /// <summary>
        /// Unpack fields to this object from a binary stream.
        /// </summary>
        /// <param name="reader">Little Endian binary stream reader to read byte data from</param>
        /// <exception cref="MessageUnpackException">Thrown when field decoding fails</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
            try
            {
                // Flags is read as one byte and cast to the enum as it is, without checking the
                // value against the defined flags.
                this.Flags = (OltGlobalRulesFlags)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }
            Byte downstreamRulesCount = 0;
            try
            {
                downstreamRulesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DownstreamRulesCount");
            }
            try
            {
                // The list is cleared before reading, so entries left from an earlier Get or
                // Unpack never mix with the new data.
                this.DownstreamRules.Clear();

                while (this.DownstreamRules.Count < downstreamRulesCount)
                {
                    OltRuleEntry item = new OltRuleEntry();
                    item.Unpack(reader);
                    this.DownstreamRules.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                // The failing entry's path is wrapped under the list name, so the error shows
                // which list and which field failed.
                throw new MessageUnpackException("DownstreamRules", e.FailurePath);
            }
            Byte upstreamRulesCount = 0;
            try
            {
                upstreamRulesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpstreamRulesCount");
            }
            try
            {
                this.UpstreamRules.Clear();

                while (this.UpstreamRules.Count < upstreamRulesCount)
                {
                    OltRuleEntry item = new OltRuleEntry();
                    item.Unpack(reader);
                    this.UpstreamRules.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("UpstreamRules", e.FailurePath);
            }
            Byte multicastLinksCount = 0;
            try
            {
                multicastLinksCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MulticastLinksCount");
            }
            try
            {
                this.MulticastLinks.Clear();

                while (this.MulticastLinks.Count < multicastLinksCount)
                {
                    DomainRulesMulticastLink item = new DomainRulesMulticastLink();
                    item.Unpack(reader);
                    this.MulticastLinks.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("MulticastLinks", e.FailurePath);
            }
        }

        #endregion Implementation of IBytePackable
    }
}
