using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages
{
    namespace Oam.Structures
    {
        /// <summary>
        /// Class representing a TekActionValueGetQueueConfig
        /// </summary>
        public class TekActionValueGetQueueConfig : TekActionValueBase, IEquatable<TekActionValueGetQueueConfig>
        {
            /// <summary>
            /// Links and Ports each pack as a one-byte count followed by that many queue
            /// configurations.
            /// </summary>
            private BoundedList<TekOnuQueueConfig> links;

            private BoundedList<TekOnuQueueConfig> ports;

            private TekOnuQueueConfig multicast;

            /// <summary>
            /// Initializes a new instance of the TekActionValueGetQueueConfig class.
            /// </summary>
            public TekActionValueGetQueueConfig()
            {
                links = new BoundedList<TekOnuQueueConfig>();
                ports = new BoundedList<TekOnuQueueConfig>();
                // Multicast is never null: it starts as a fresh configuration and its setter
                // rejects null.
                multicast = new TekOnuQueueConfig();

                base.Leaf = TekLeafAction.GetQueueConfig;
            }

            /// <summary>
            /// Initializes a new instance of the TekActionValueGetQueueConfig class.
            /// </summary>
            /// <param name="links">Initial value of the Links property.</param>
            /// <param name="ports">Initial value of the Ports property.</param>
            /// <param name="multicast">Initial value of the Multicast property.</param>
            public TekActionValueGetQueueConfig(IEnumerable<TekOnuQueueConfig> links, IEnumerable<TekOnuQueueConfig> ports, TekOnuQueueConfig multicast)
                : this()
            {
                Links.AddRange(links);
                Ports.AddRange(ports);
                // Passing null here throws ArgumentNullException from the Multicast setter.
                Multicast = multicast;
            }

            /// <summary>
            /// Gets the number of entries in the Links list
            /// </summary>
            public byte LinksCount { get { return (byte)Links.Count; } }

            /// <summary>
            /// Returns true if field LinksCount will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasLinksCount { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets Links
            /// </summary>
            public BoundedList<TekOnuQueueConfig> Links
            {
                get { return links; }
                set
                {
                    if (value == Links)
                        return;

                    if (value == null)
                        throw new System.ArgumentNullException();

                    // A replacement list must keep the same entry bounds as the list it replaces.
                    if (value.MinimumEntries != links.MinimumEntries || value.MaximumEntries != links.MaximumEntries)
                        throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                    links = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Links"));
                }
            }

            /// <summary>
            /// Returns true if field Links will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasLinks { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets the number of entries in the Ports list
            /// </summary>
            public byte PortsCount { get { return (byte)Ports.Count; } }

            /// <summary>
            /// Returns true if field PortsCount will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasPortsCount { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets Ports
            /// </summary>
            public BoundedList<TekOnuQueueConfig> Ports
            {
                get { return ports; }
                set
                {
                    if (value == Ports)
                        return;

                    if (value == null)
                        throw new System.ArgumentNullException();

                    if (value.MinimumEntries != ports.MinimumEntries || value.MaximumEntries != ports.MaximumEntries)
                        throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                    ports = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
                }
            }

            /// <summary>
            /// Returns true if field Ports will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasPorts { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets Multicast
            /// </summary>
            public TekOnuQueueConfig Multicast
            {
                get { return multicast; }
                set
                {
                    if (value == Multicast)
                        return;

                    // Null is rejected so Pack, Equals and Clone can call into Multicast without a
                    // check.
                    if (value == null)
                        throw new System.ArgumentNullException();

                    multicast = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Multicast"));
                }
            }

            /// <summary>
            /// Returns true if field Multicast will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasMulticast { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets the value of the classifier for this action.  
            /// Classifier value cannot be changed         
            /// </summary>
            public override TekLeafAction Leaf
            {
                get { return base.Leaf; }

                set
                {
                    if (value != TekLeafAction.GetQueueConfig)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetQueueConfig");
                }
            }

            /// <summary>
            /// Tests for equality with other action value
            /// </summary>
            /// <param name="other">Action value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>
            public bool Equals(TekActionValueGetQueueConfig other)
            {
                if (object.ReferenceEquals(other, null))
                    return false;

                // Counts are implied by the lists, so comparing entries and presence flags covers
                // the whole structure.
                return
                    base.Equals(other) &&
     this.HasLinksCount == other.HasLinksCount && this.Links.EntriesEqual(other.Links) && this.HasLinks == other.HasLinks &&
     this.HasPortsCount == other.HasPortsCount && this.Ports.EntriesEqual(other.Ports) && this.HasPorts == other.HasPorts &&
     this.Multicast.Equals(other.Multicast) && this.HasMulticast == other.HasMulticast;
            }

            /// <summary>
            /// Tests for equality with another action value 
            /// </summary>
            /// <param name="other">Action value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>

            public override bool Equals(TekActionValueBase other)
            {
                return ((other != null) && (typeof(TekActionValueGetQueueConfig).IsAssignableFrom(other.GetType())) ? Equals((TekActionValueGetQueueConfig)other) : false);
            }

            /// <summary>
            /// Writes the structure to the packet
            /// </summary>
            /// <param name="writer">The writer where to store the structure.</param>
            public override void Pack(System.IO.BinaryWriter writer)
            {
                base.Pack(writer);

                // Wire order is Links count, Links, Ports count, Ports, then Multicast; Unpack
                // reads in exactly this order.
                if (HasLinksCount) { writer.Write(LinksCount); }

                if (HasLinks)
                {
                    for (int i = 0; i < Links.Count; i++)
                    {
                        Links[i].Pack(writer);
                    }
                }

                if (HasPortsCount) { writer.Write(PortsCount); }

                if (HasPorts)
                {
                    for (int i = 0; i < Ports.Count; i++)
                    {
                        Ports[i].Pack(writer);
                    }
                }

                if (HasMulticast) { Multicast.Pack(writer); }
            }

            /// <summary>
            /// Creates a clone of the object.  Creates all internal lists, etc.
            /// </summary>
            /// <returns>Clone of the object</returns>
            public TekActionValueGetQueueConfig CloneSpecific()
            {
                TekActionValueGetQueueConfig ret = new TekActionValueGetQueueConfig();
                ret.Links = Links.Clone();
                ret.Ports = Ports.Clone();
                // Nested configurations are cloned, so the copy shares no lists or entries with
                // this instance.
                ret.Multicast = Multicast.Clone();
                return ret;
            }

            /// <summary>
            /// Returns the size in bytes of the structure.
            /// </summary>
            /// <returns>The size in bytes of the structure.</returns>
            protected override int GetSpecificByteLength()
            {
                int returnLength = 0;
                if (HasLinksCount) { returnLength += 1; }

                // Each entry reports its own length, so entries need not all be the same size.
                if (HasLinks) { for (int i = 0; i < Links.Count; i++) { returnLength += Links[i].GetByteLength(); } }

                if (HasPortsCount) { returnLength += 1; }

                if (HasPorts) { for (int i = 0; i < Ports.Count; i++) { returnLength += Ports[i].GetByteLength(); } }

                if (HasMulticast) { returnLength += Multicast.GetByteLength(); }

                return returnLength;
            }

            /// <summary>
            /// Reads the structure from the packet
            /// </summary>
            /// <param name="reader">The reader where to get the structure.</param>
            protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
            {
                byte linksCount = new byte();

                try { if (HasLinksCount)linksCount = reader.ReadByte(); } catch (System.Exception) { throw new MessageUnpackException("LinksCount"); };
                try
                {
                    TekOnuQueueConfig newLinks;

                    if (HasLinks)
                    {
                        // Clearing first makes Unpack replace existing links rather than append.
                        this.Links.Clear();
                        while (this.Links.Count < linksCount)
                        {
                            newLinks = new TekOnuQueueConfig();
                            newLinks.Unpack(reader);

                            this.Links.Add(newLinks);
                        }
                    }
                }
                catch (MessageUnpackException e) { throw new MessageUnpackException("Links", e.FailurePath); }
                ;
                byte portsCount = new byte();

                try { if (HasPortsCount)portsCount = reader.ReadByte(); } catch (System.Exception) { throw new MessageUnpackException("PortsCount"); };
                try
                {
                    TekOnuQueueConfig newPorts;

                    if (HasPorts)
                    {
                        this.Ports.Clear();
                        while (this.Ports.Count < portsCount)
                        {
                            newPorts = new TekOnuQueueConfig();
                            newPorts.Unpack(reader);

                            this.Ports.Add(newPorts);
                        }
                    }
                }
                catch (MessageUnpackException e) { throw new MessageUnpackException("Ports", e.FailurePath); }
                ;
                // Multicast is unpacked into the existing instance rather than a new one.
                try { if (HasMulticast)Multicast.Unpack(reader); }
                catch (MessageUnpackException e) { throw new MessageUnpackException("Multicast", e.FailurePath); }
                ;

                // Any bytes after Multicast are kept as unparsed bytes.
                unparsedBytes = new List<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))).AsReadOnly();
            }

            /// <summary>
            /// Creates a clone of the object.  Creates all internal lists, etc.
            /// </summary>
            /// <returns>Clone of the object</returns>
            public override object Clone()
            {
                return CloneSpecific();
            }
        }
    }

    namespace Oam.Structures
    {
        /// <summary>
        /// Class used by the framework to describe a TekActionValueGetQueueConfig
        /// </summary>
        internal class TekActionValueGetQueueConfigDescriptor : StructureDescriptor<TekActionValueGetQueueConfig>
        {
            /// <summary>
            /// Creates new descriptor of TekActionValueGetQueueConfig
            /// </summary>
            public TekActionValueGetQueueConfigDescriptor()
                : base("TekActionValueGetQueueConfig", "Tek Action Value Get Queue Config", "", Categories.Misc, null)
            { }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]{
                    new TekActionValueGetQueueConfig_LinksCountFieldDescriptor(),
                    new TekActionValueGetQueueConfig_LinksFieldDescriptor(),
                    new TekActionValueGetQueueConfig_PortsCountFieldDescriptor(),
                    new TekActionValueGetQueueConfig_PortsFieldDescriptor(),
                    new TekActionValueGetQueueConfig_MulticastFieldDescriptor()
                };
            }
        }
    }

    namespace Oam.Structures
    {
        /// <summary>
        /// Class used by the framework to describe the LinksCount field of TekActionValueGetQueueConfig
        /// </summary>
        internal class TekActionValueGetQueueConfig_LinksCountFieldDescriptor : FieldDescriptor<byte, TekActionValueGetQueueConfig>
        {
            /// <summary>
            /// Creates new descriptor of the LinksCount field of TekActionValueGetQueueConfig
            /// </summary>
            public TekActionValueGetQueueConfig_LinksCountFieldDescriptor()
                : base("LinksCount", "Links Count", "")
            { }

            public override bool CanSetValue { get { return false; } }

            public override byte GetValue(TekActionValueGetQueueConfig parent) { return parent.LinksCount; }

            public override bool GetHasValue(TekActionValueGetQueueConfig parent) { return parent.HasLinksCount; }
        }

        /// <summary>
        /// Class used by the framework to describe the Links field of TekActionValueGetQueueConfig
        /// </summary>
        internal class TekActionValueGetQueueConfig_LinksFieldDescriptor : FieldDescriptor<BoundedList<TekOnuQueueConfig>, TekActionValueGetQueueConfig>
        {
            /// <summary>
            /// Creates new descriptor of the Links field of TekActionValueGetQueueConfig
            /// </summary>
            public TekActionValueGetQueueConfig_LinksFieldDescriptor()
                : base("Links", "Links", "")
            { }

            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TekOnuQueueConfig>(lenField: new TekActionValueGetQueueConfig_LinksCountFieldDescriptor()); }

            public override BoundedList<TekOnuQueueConfig> GetValue(TekActionValueGetQueueConfig parent) { return parent.Links; }

            public override void SetValue(TekActionValueGetQueueConfig parent, BoundedList<TekOnuQueueConfig> value) { parent.Links = value; }

            public override bool GetHasValue(TekActionValueGetQueueConfig parent) { return parent.HasLinks; }
        }

        /// <summary>
        /// Class used by the framework to describe the PortsCount field of TekActionValueGetQueueConfig
        /// </summary>
        internal class TekActionValueGetQueueConfig_PortsCountFieldDescriptor : FieldDescriptor<byte, TekActionValueGetQueueConfig>
        {
            /// <summary>
            /// Creates new descriptor of the PortsCount field of TekActionValueGetQueueConfig
            /// </summary>
            public TekActionValueGetQueueConfig_PortsCountFieldDescriptor()
                : base("PortsCount", "Ports Count", "")
            { }

            public override bool CanSetValue { get { return false; } }

            public override byte GetValue(TekActionValueGetQueueConfig parent) { return parent.PortsCount; }

            public override bool GetHasValue(TekActionValueGetQueueConfig parent) { return parent.HasPortsCount; }
        }
    }
}
