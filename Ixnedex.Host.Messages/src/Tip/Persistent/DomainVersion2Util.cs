using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Utility wrapper class for <see cref="DomainVersion2"/>. If additional
    /// <see cref="DomainVersion2"/> parameters are added, this utility will
    /// need to be updated.
    /// </summary>
    public class DomainVersion2Util : PackableNotifyBase, ICloneable, IEquatable<DomainVersion2Util> {

        #region Private Members

        /// <summary>
        /// Null until a connection is supplied; sends then go to the request's TrySend with
        /// whatever value is held here.
        /// </summary>
        private OltCommunication olt;

        private UInt16 id;
        private DomainFlags flags;
        private Byte downstreamTableSize;
        private Byte upstreamTableSize;
        private Byte multicastTableSize;
        private BoundedList<DomainMulticastLink> multicastLinks;
        private UInt16 usageCount;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainVersion2Util"/> class.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        public DomainVersion2Util(OltCommunication olt) {
            // Only stores the connection, so a null OLT is accepted here and the error surfaces on
            // the first send.
            ReInitializeOltConnection(olt);

            this.id = 0;
            this.flags = DomainFlags.None;
            this.downstreamTableSize = 0;
            this.upstreamTableSize = 0;
            this.multicastTableSize = 0;
            // The link list allows at most 4 entries; the MulticastLinks setter rejects any list
            // whose bounds differ from these.
            this.multicastLinks = new BoundedList<DomainMulticastLink>(-1, 4);
            this.usageCount = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainVersion2Util"/> class.
        /// </summary>
        public DomainVersion2Util() : this(null) {}

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Gets or sets the domain ID
        /// </summary>
        /// <value>The domain ID.</value>
        public UInt16 Id {
            get {
                return this.id;
            }
            set {
                // Setting an unchanged value raises no PropertyChanged event, so listeners see
                // only real changes.
                if (value == this.Id)
                    return;

                this.id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }
        /// <summary>
        /// Gets or sets the domain flags.
        /// </summary>
        /// <value>The flags.</value>
        public DomainFlags Flags {
            get {
                return this.flags;
            }
            set {
                if (value == this.Flags)
                    return;

                this.flags = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }
        /// <summary>
        /// Gets or sets the downstream table size.
        /// </summary>
        /// <value>The size of the downstream table.</value>
        public Byte DownstreamTableSize {
            get {
                return this.downstreamTableSize;
            }
            set {
                if (value == this.DownstreamTableSize)
                    return;

                this.downstreamTableSize = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DownstreamTableSize"));
            }
        }
        /// <summary>
        /// Gets or sets the upstream table size.
        /// </summary>
        /// <value>The size of the upstream table.</value>
        public Byte UpstreamTableSize {
            get {
                return this.upstreamTableSize;
            }
            set {
                if (value == this.UpstreamTableSize)
                    return;

                this.upstreamTableSize = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpstreamTableSize"));
            }
        }
        /// <summary>
        /// Gets or sets the multicast table size.
        /// </summary>
        /// <value>The size of the multicast table.</value>
        public Byte MulticastTableSize {
            get {
                return this.multicastTableSize;
            }
            set {
                if (value == this.MulticastTableSize)
                    return;

                this.multicastTableSize = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MulticastTableSize"));
            }
        }
        /// <summary>
        /// The number of multicast links in this domain.
        /// </summary>
        public Byte MulticastLinksCount {
            get {
                // The count is written to the wire as one byte; the list bound of 4 keeps it well
                // inside that range.
                return (Byte)this.MulticastLinks.Count;
            }
        }
        /// <summary>
        /// All multicast links on this domain.
        /// </summary>
        public BoundedList<DomainMulticastLink> MulticastLinks {
            get {
                return this.multicastLinks;
            }
            set {
                // Reference comparison: assigning the same list instance is a no-op and raises no
                // event.
                if (value == MulticastLinks)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // The replacement must carry the same entry limits, so packing and unpacking keep
                // the same bounds.
                if (value.MinimumEntries != this.multicastLinks.MinimumEntries ||
                    value.MaximumEntries != this.multicastLinks.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                // The list is stored by reference, so later edits through the caller's list show
                // up in this object.
                this.multicastLinks = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MulticastLinks"));
            }
        }
        /// <summary>
        /// Gets the usage counter/dogtag value.
        /// </summary>
        /// <value>The usage count.</value>
        public UInt16 UsageCount {
            get {
                return this.usageCount;
            }
            set {
                if (value == this.UsageCount)
                    return;

                this.usageCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Re-Initialize the messaging infrastructure. Used to switch from one OLT to another. No changes to buffers are made.
        /// </summary>
        /// <param name="olt">The OLT communication object to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// Sets the domain to internal values.
        /// </summary>
        /// <exception cref="OltCommunicationException">Thrown if the operation could not complete successfully</exception>
        public void Set() {
            // Turns a failed result into an exception; use TrySet to inspect failures without
            // throwing.
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempt to set the domain to internal values.
        /// </summary>
        /// <returns>The result of the send operation.</returns>
        public SetDomainVersion2Request.SendResult TrySet() {
            // build the request
            SetDomainVersion2Request req = new SetDomainVersion2Request();
            req.Id = Id;
            req.Flags = Flags;
            req.DownstreamTableSize = DownstreamTableSize;
            req.UpstreamTableSize = UpstreamTableSize;
            req.MulticastTableSize = MulticastTableSize;
            // The request holds the same list instance as this object, not a copy.
            req.MulticastLinks = MulticastLinks;

            // send the request
            SetDomainVersion2Request.SendResult res = req.TrySend(olt);

            // update the internal Id value
            if (res.IsSuccess) {
                // The OLT returns the domain Id it used, so a domain created with Id 0 picks up
                // its assigned Id here.
                this.Id = res.Response.Id;
            }

            return res;
        }

        /// <summary>
        /// Gets the domain to internal values.
        /// </summary>
        /// <exception cref="OltCommunicationException">Thrown if the operation could not complete successfully</exception>
        public void Get() {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempt to get the domain to internal values.
        /// </summary>
        /// <returns>The result of the send operation.</returns>
        public GetDomainVersion2Request.SendResult TryGet() {
            // build the request
            GetDomainVersion2Request req = new GetDomainVersion2Request();
            // Only the Id is sent; every other field is overwritten from the response on success.
            req.Id = Id;

            // send the request
            GetDomainVersion2Request.SendResult res = req.TrySend(olt);

            // re-write to interal values
            if (res.IsSuccess) {
                // On failure nothing is changed, so the object keeps its previous values.
                this.Id = res.Response.Id;
                this.Flags = res.Response.Flags;
                this.DownstreamTableSize = res.Response.DownstreamTableSize;
                this.UpstreamTableSize = res.Response.UpstreamTableSize;
                this.MulticastTableSize = res.Response.MulticastTableSize;
                // This goes through the MulticastLinks setter, which throws if the response list
                // has other entry limits.
                this.MulticastLinks = res.Response.MulticastLinks;
                this.UsageCount = res.Response.UsageCount;
            }

            return res;
        }

        #region Clone Related

        /// <summary>
        /// Creates a deep copy of all internal settings for this object.
        /// </summary>
        /// <returns>A deep-copy of this object</returns>
        public DomainVersion2Util Clone() {
            // The copy shares the same OLT connection; only the data fields are duplicated.
            DomainVersion2Util util = new DomainVersion2Util(this.olt);

            util.Id = this.Id;
            util.Flags = this.Flags;
            util.DownstreamTableSize = this.DownstreamTableSize;
            util.UpstreamTableSize = this.UpstreamTableSize;
            util.MulticastTableSize = this.MulticastTableSize;
            // The link list is cloned so edits to the copy's links do not touch this object's
            // list.
            util.MulticastLinks = this.MulticastLinks.Clone();
            util.UsageCount = this.UsageCount;

            return util;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>
        /// 	<c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(DomainVersion2Util other) {
            if (other == null)
                return false;

            // Links are compared entry by entry, so two objects with separate but equal lists are
            // equal; the OLT connection is not compared.
            return (this.Id.Equals(other.Id) &&
                    this.Flags.Equals(other.Flags) &&
                    this.DownstreamTableSize.Equals(other.DownstreamTableSize) &&
                    this.UpstreamTableSize.Equals(other.UpstreamTableSize) &&
                    this.MulticastTableSize.Equals(other.MulticastTableSize) &&
                    this.MulticastLinks.EntriesEqual(other.MulticastLinks) &&
                    this.UsageCount.Equals(other.UsageCount));
        }

        #endregion Clone Related

        #region Pack Related

        /// <summary>
        /// Packs the message into the supplied stream.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(BinaryWriter writer) {
            // Wire order: Id (2), Flags (2), three table sizes (1 each), link count (1), links,
            // UsageCount (2). Unpack must read in exactly this order.
            writer.Write(this.Id);
            // Flags go out as a 16-bit value, matching the ReadUInt16 cast back in Unpack.
            writer.Write((UInt16)this.Flags);
            writer.Write(this.DownstreamTableSize);
            writer.Write(this.UpstreamTableSize);
            writer.Write(this.MulticastTableSize);
            // The count comes before the links so the reader knows how many link records follow.
            writer.Write(this.MulticastLinksCount);
            for (int i = 0; i < MulticastLinks.Count; ++i)
                MulticastLinks[i].Pack(writer);
            writer.Write(this.UsageCount);
        }
        
        /// <summary>
        /// Unpacks the message from the supplied stream.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(BinaryReader reader) {
            
            // Each field is wrapped separately so a short stream reports the name of the field
            // that failed.
            try {
                this.Id = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("Id");
            }
            
            try {
                this.Flags = (DomainFlags)reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("Flags");
            }
            
            try {
                this.DownstreamTableSize = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("DownstreamTableSize");
            }
            
            try {
                this.UpstreamTableSize = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("UpstreamTableSize");
            }
            
            try {
                this.MulticastTableSize = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("MulticastTableSize");
            }
            
            // The count is kept local; MulticastLinksCount is derived from the list, not stored.
            Byte multicastLinksCount = 0;
            try {
                multicastLinksCount = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("MulticastLinksCount");
            }
            
            try {
                // Existing links are dropped first so unpacking replaces the list rather than
                // appending to it.
                this.MulticastLinks.Clear();
                // A count above the list bound of 4 fails inside Add; only MessageUnpackException
                // is rewrapped here.
                while (this.MulticastLinks.Count < multicastLinksCount) {
                    DomainMulticastLink item = new DomainMulticastLink();
                    item.Unpack(reader);
                    this.MulticastLinks.Add(item);
                }
            } catch (MessageUnpackException e) {
                // The inner failure path is kept under the "MulticastLinks" prefix so the failing
                // link field is still named.
                throw new MessageUnpackException("MulticastLinks", e.FailurePath);
            }
            
            try {
                this.UsageCount = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("UsageCount");
            }
        }
        
        #endregion Pack Related

        #endregion Methods

    }
}
