/*
 * Keeps a local Link, Dir and Stats for one link and refreshes them from the OLT. TryGet sends
 * Link and Dir as the ID of a GetLinkStatisticsRequest and, on success, takes Link, Dir and Stats
 * from the response. Get does the same and then throws any error in the result. Properties notify
 * only on change, Stats is kept non-null, and Pack and Unpack use the same byte layout as
 * GetLinkStatisticsResponse. The OltCommunication must be set before Get or TryGet is called.
 */
using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Telbezo = Ixnedex.Host.Messages.Version1;
using Structures = Ixnedex.Host.Messages.Version1.Structures;
using Util = Ixnedex.Host.Messages.Version1.Persistent;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetLinkStatisticsUtil : PackableNotifyBase, ICloneable, IEquatable<GetLinkStatisticsUtil>
    {
        /// <summary>
        /// Connection used by TryGet. Clone shares it, and Equals, Pack and Unpack ignore it.
        /// </summary>
        OltCommunication olt;
    
        Ixnedex.Host.Messages.Version1.Structures.TaggedLabel link;
        Ixnedex.Host.Messages.Version1.Structures.Direction dir;
        Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams stats;
    
        /// <summary>
        /// Defaults match GetLinkStatisticsResponse: the Empty label, Upstream and empty
        /// statistics. Link and Dir are meant to be set to the wanted link before Get.
        /// </summary>
        public GetLinkStatisticsUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.link = Ixnedex.Host.Messages.Version1.Structures.TaggedLabel.Empty;
            this.dir = Ixnedex.Host.Messages.Version1.Structures.Direction.Upstream;
            this.stats = new Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams();
        }
    
        public GetLinkStatisticsUtil()
            : this(null)
        {
        }
    
        public Ixnedex.Host.Messages.Version1.Structures.TaggedLabel Link {
            get {
                return this.link;
            }
            set {
                // A change-only setter, like Dir and Stats: assigning the current value raises
                // nothing.
                if (value == this.Link)
                {
                    return;
                }
                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
    
        public Ixnedex.Host.Messages.Version1.Structures.Direction Dir {
            get {
                return this.dir;
            }
            set {
                if (value == this.Dir)
                {
                    return;
                }
                this.dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }
    
        public Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams Stats {
            get {
                return this.stats;
            }
            set {
                if (value == this.Stats)
                {
                    return;
                }
                // A null that gets past the equality check throws, keeping Stats non-null for
                // Equals, Pack and Clone.
                if (value is null)
                {
                    throw new ArgumentNullException();
                }
                this.stats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
            }
        }
    
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
    
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
    
        public GetLinkStatisticsRequest.SendResult TryGet()
        {
            GetLinkStatisticsRequest request = new GetLinkStatisticsRequest();
            // Link and Dir are the ID fields that choose which link and direction the OLT reports
            // on, so they are copied from this object into the request.
            request.Link = this.Link;
            request.Dir = this.Dir;
            GetLinkStatisticsRequest.SendResult result = request.TrySend(olt);
            // On failure nothing is copied and the previous values stay. On success Stats is
            // replaced by the response's own object, not a clone, so it is shared with
            // result.Response.
            if (result.IsSuccess)
            {
                this.Link = result.Response.Link;
                this.Dir = result.Response.Dir;
                this.Stats = result.Response.Stats;
            }
            return result;
        }
    
        public GetLinkStatisticsUtil Clone()
        {
            // Stats is deep-copied so that later in-place updates to one object, such as Unpack,
            // don't show in the other. The connection reference is shared.
            GetLinkStatisticsUtil copy = new GetLinkStatisticsUtil(olt);
            copy.Link = this.Link;
            copy.Dir = this.Dir;
            copy.Stats = this.Stats.Clone();
            return copy;
        }
    
        #region ICloneable Members
    
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    
        public bool Equals(GetLinkStatisticsUtil other)
        {
            if (other is null)
            {
                return false;
            }
            // Value equality over Link, Dir and Stats; the connection is not compared.
            return (this.Link.Equals(other.Link) 
                && this.Dir.Equals(other.Dir) 
                && this.Stats.Equals(other.Stats));
        }
    
        public override void Pack(BinaryWriter writer)
        {
            // Same layout as GetLinkStatisticsResponse.Pack: one byte each for Link and Dir, then
            // the statistics body.
            writer.Write((byte)(this.Link));
            writer.Write((byte)(this.Dir));
            this.Stats.Pack(writer);
        }
    
        public override void Unpack(BinaryReader reader)
        {
            // Each byte read is wrapped so that a short stream reports the field name. Undefined
            // enum codes pass through unchecked.
            try
            {
                this.Link = ((Ixnedex.Host.Messages.Version1.Structures.TaggedLabel)(reader.ReadByte()));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
            try
            {
                this.Dir = ((Ixnedex.Host.Messages.Version1.Structures.Direction)(reader.ReadByte()));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Dir");
            }
            try
            {
                // Stats is filled in place, so no Stats change is signalled. A nested failure is
                // reported with Stats prefixed to its path, and other exception types pass
                // through.
                this.Stats.Unpack(reader);
            }
            catch (MessageUnpackException err)
            {
                throw new MessageUnpackException("Stats", err.FailurePath);
            }
        }
    
    }
}
