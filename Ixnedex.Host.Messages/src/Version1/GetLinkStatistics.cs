/*
 * Defines the Get Link Statistics response, message 59 (0x3B), and its descriptor. The response is
 * identified by a Link label and a Direction, each sent as one byte, followed by a
 * LinkStatisticsParams body that packs and unpacks itself. GetByteLength counts 202 bytes in all.
 * Properties raise PropertyChanged only when a value changes, and Unpack writes through them, so
 * observers see newly parsed values. The descriptor marks Link and Dir as ID fields shared by
 * request and response, makes Stats a response-only field, and declares no converters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetLinkStatisticsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetLinkStatisticsResponse>
    {
        /// <summary>
        /// link and dir are enum values that go on the wire as single bytes; stats is a reference
        /// the Stats setter keeps non-null.
        /// </summary>
        Ixnedex.Host.Messages.Version1.Structures.TaggedLabel link;
        Ixnedex.Host.Messages.Version1.Structures.Direction dir;
        Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams stats;
    
        /// <summary>
        /// Defaults are TaggedLabel.Empty, Upstream and an empty statistics block, so a new
        /// response can be packed, compared or cloned without null checks.
        /// </summary>
        public GetLinkStatisticsResponse()
        {
            this.link = Ixnedex.Host.Messages.Version1.Structures.TaggedLabel.Empty;
            this.dir = Ixnedex.Host.Messages.Version1.Structures.Direction.Upstream;
            this.stats = new Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams();
        }
    
        public Ixnedex.Host.Messages.Version1.Structures.TaggedLabel Link {
            get {
                return this.link;
            }
            set {
                // Setting the current value returns early, so no PropertyChanged is raised for a
                // no-op assignment.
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
                // A null that gets past the equality check throws ArgumentNullException. This
                // keeps Stats non-null, which Equals, Pack and Clone depend on because they call
                // into it directly.
                if (value == this.Stats)
                {
                    return;
                }
                if (value is null)
                {
                    throw new ArgumentNullException();
                }
                this.stats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
            }
        }
    
        /// <summary>
        /// Explicit ID 59 is the same number as the descriptor's 0x3B.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 59; } }
    
        public bool Equals(GetLinkStatisticsResponse other)
        {
            if (other is null)
            {
                return false;
            }
            // Value equality over all three members. Stats.Equals is called without a null check
            // because the setter never stores null.
            return (this.Link.Equals(other.Link) 
                && this.Dir.Equals(other.Dir) 
                && this.Stats.Equals(other.Stats));
        }
    
        public override void Pack(BinaryWriter writer)
        {
            // Order is fixed: Link byte, Dir byte, then the statistics body. Unpack reads in the
            // same order, and GetByteLength assumes one byte each for the first two.
            writer.Write((byte)(this.Link));
            writer.Write((byte)(this.Dir));
            this.Stats.Pack(writer);
        }
    
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a short stream gives a
            // MessageUnpackException that names the field. Casting a byte to the enum does not
            // check that the value is defined, so unknown codes are kept as they are.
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
                // Stats is filled in place, so the existing object is reused and no Stats change
                // is signalled. A nested failure path gets Stats prefixed to it. Only
                // MessageUnpackException is caught here; any other exception from Stats.Unpack
                // passes through unchanged.
                this.Stats.Unpack(reader);
            }
            catch (MessageUnpackException err)
            {
                throw new MessageUnpackException("Stats", err.FailurePath);
            }
        }
    
        /// <summary>
        /// Fixed size: 1 + 1 + 200 = 202 bytes, with 200 taken as the packed size of
        /// LinkStatisticsParams. The constant has to follow any change to that body's layout.
        /// </summary>
        public virtual int GetByteLength()
        {
            int bytes = 0;
            // Link
            bytes += 1;
            // Dir
            bytes += 1;
            // Stats
            bytes += 200;
            return bytes;
        }
    
        /// <summary>
        /// Deep copy: Link and Dir are copied as values and Stats is cloned, so edits to the copy's
        /// statistics don't reach this instance.
        /// </summary>
        public GetLinkStatisticsResponse Clone()
        {
            GetLinkStatisticsResponse copy = new GetLinkStatisticsResponse();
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
    }
    
    
    /// <summary>
    /// Registers GetLinkStatisticsRequest and this response under 0x3B in the Statistics category.
    /// </summary>
    internal class GetLinkStatisticsDescriptor : MessageDescriptor
    {
        public GetLinkStatisticsDescriptor()
            : base(typeof(GetLinkStatisticsRequest), typeof(GetLinkStatisticsResponse), 0x3B, "GetLinkStatistics", "Get Link Statistics", "Get link statistics", Categories.Statistics)
         { }
        /// <summary>
        /// Both converter lists are empty, so this message offers no conversion to any other
        /// message type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] converters = new IMessageConverter[] {
                };
                return converters;
    
            }
        }
    
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = new IMessageConverter[] {
                };
                return converters;
    
            }
        }
    
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetLinkStatistics_IDField_LinkFieldDescriptor(),
                new GetLinkStatistics_IDField_DirFieldDescriptor(),
                new GetLinkStatistics_Response_StatsFieldDescriptor()};
        }
    
        /// <summary>
        /// Link and Dir form the ID and appear in both the request and response lists. Stats
        /// appears only in the response and all-fields lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetLinkStatistics_IDField_LinkFieldDescriptor(),
                new GetLinkStatistics_IDField_DirFieldDescriptor()};
        }
    
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetLinkStatistics_IDField_LinkFieldDescriptor(),
                new GetLinkStatistics_IDField_DirFieldDescriptor()};
        }
    
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetLinkStatistics_IDField_LinkFieldDescriptor(),
                new GetLinkStatistics_IDField_DirFieldDescriptor(),
                new GetLinkStatistics_Response_StatsFieldDescriptor()};
        }
    
    }
    
    
    /// <summary>
    /// One descriptor serves both sides; its overloads read and write Link on either a request or a
    /// response.
    /// </summary>
    internal class GetLinkStatistics_IDField_LinkFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.TaggedLabel, GetLinkStatisticsRequest, GetLinkStatisticsResponse>
    {
        public GetLinkStatistics_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "OLT or ONU link to manage") { }
    
        public override Ixnedex.Host.Messages.Version1.Structures.TaggedLabel GetValue(GetLinkStatisticsRequest parent)
        {
            return parent.Link;
        }
    
        public override void SetValue(GetLinkStatisticsRequest parent, Ixnedex.Host.Messages.Version1.Structures.TaggedLabel value)
        {
            parent.Link = value;
        }
    
        public override Ixnedex.Host.Messages.Version1.Structures.TaggedLabel GetValue(GetLinkStatisticsResponse parent)
        {
            return parent.Link;
        }
    
        public override void SetValue(GetLinkStatisticsResponse parent, Ixnedex.Host.Messages.Version1.Structures.TaggedLabel value)
        {
            parent.Link = value;
        }
    
    }
    
    
    /// <summary>
    /// Like the Link descriptor, this one handles Dir on both request and response through paired
    /// overloads.
    /// </summary>
    internal class GetLinkStatistics_IDField_DirFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.Direction, GetLinkStatisticsRequest, GetLinkStatisticsResponse>
    {
        public GetLinkStatistics_IDField_DirFieldDescriptor()
            : base("Dir", "Dir", "Direction") { }
    
        public override Ixnedex.Host.Messages.Version1.Structures.Direction GetValue(GetLinkStatisticsRequest parent)
        {
            return parent.Dir;
        }
    
        public override void SetValue(GetLinkStatisticsRequest parent, Ixnedex.Host.Messages.Version1.Structures.Direction value)
        {
            parent.Dir = value;
        }
    
        public override Ixnedex.Host.Messages.Version1.Structures.Direction GetValue(GetLinkStatisticsResponse parent)
        {
            return parent.Dir;
        }
    
        public override void SetValue(GetLinkStatisticsResponse parent, Ixnedex.Host.Messages.Version1.Structures.Direction value)
        {
            parent.Dir = value;
        }
    
    }
    
    
    /// <summary>
    /// Stats exists only on the response. Setting it here goes through the property setter, which
    /// rejects null.
    /// </summary>
    internal class GetLinkStatistics_Response_StatsFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams, GetLinkStatisticsResponse>
    {
        public GetLinkStatistics_Response_StatsFieldDescriptor()
            : base("Stats", "Stats", "Statistics body") { }
    
        public override Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams GetValue(GetLinkStatisticsResponse parent)
        {
            return parent.Stats;
        }
    
        public override void SetValue(GetLinkStatisticsResponse parent, Ixnedex.Host.Messages.Version1.Structures.LinkStatisticsParams value)
        {
            parent.Stats = value;
        }
    
    }
}
