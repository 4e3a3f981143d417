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
        /// Class representing a TekAttributeValueNetworkPonMap
        /// </summary>
        public class TekAttributeValueNetworkPonMap : TekAttributeValueBase, IEquatable<TekAttributeValueNetworkPonMap>
        {
            /// <summary>
            /// Port entries are one byte each, so the packed list length equals its entry count.
            /// </summary>
            private BoundedList<byte> networkEponPorts;

            /// <summary>
            /// Initializes a new instance of the TekAttributeValueNetworkPonMap class.
            /// </summary>
            public TekAttributeValueNetworkPonMap()
            {
                // Starts empty; the bounds of this list are what later assignments to
                // NetworkEponPorts must match.
                networkEponPorts = new BoundedList<byte>();

                base.Leaf = TekLeafAttribute.NetworkPonMap;
            }

            /// <summary>
            /// Initializes a new instance of the TekAttributeValueNetworkPonMap class.
            /// </summary>
            /// <param name="networkEponPorts">Initial value of the NetworkEponPorts property.</param>
            public TekAttributeValueNetworkPonMap(IEnumerable<byte> networkEponPorts)
                : this()
            {
                NetworkEponPorts.AddRange(networkEponPorts);
            }

            /// <summary>
            /// Initializes a new instance of the TekAttributeValueNetworkPonMap class.
            /// </summary>
            /// <param name="networkEponPorts">Initial value of the NetworkEponPorts property.</param>
            public TekAttributeValueNetworkPonMap(params byte[] networkEponPorts)
                : this()
            {
                // Adding goes through the existing list, keeping its bounds instead of replacing
                // it.
                NetworkEponPorts.AddRange(networkEponPorts);
            }

            /// <summary>
            /// Gets the number of entries in the NetworkEponPorts list
            /// </summary>
            public byte NetworkEponPortsCount { get { return (byte)NetworkEponPorts.Count; } }

            /// <summary>
            /// Returns true if field NetworkEponPortsCount will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasNetworkEponPortsCount { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets NetworkEponPorts
            /// </summary>
            public BoundedList<byte> NetworkEponPorts
            {
                get { return networkEponPorts; }
                set
                {
                    if (value == NetworkEponPorts)
                        return;

                    if (value == null)
                        throw new System.ArgumentNullException();

                    // A replacement list must carry the same MinimumEntries and MaximumEntries, so
                    // the bounds chosen in the constructor stay fixed for this instance.
                    if (value.MinimumEntries != networkEponPorts.MinimumEntries || value.MaximumEntries != networkEponPorts.MaximumEntries)
                        throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                    networkEponPorts = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("NetworkEponPorts"));
                }
            }

            /// <summary>
            /// Returns true if field NetworkEponPorts will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasNetworkEponPorts { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets the value of the classifier for this attribute.  
            /// Classifier value cannot be changed         
            /// </summary>
            public override TekLeafAttribute Leaf
            {
                get { return base.Leaf; }

                set
                {
                    if (value != TekLeafAttribute.NetworkPonMap)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from NetworkPonMap");
                }
            }

            /// <summary>
            /// Tests for equality with other attribute value
            /// </summary>
            /// <param name="other">Attribute value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>
            public bool Equals(TekAttributeValueNetworkPonMap other)
            {
                if (object.ReferenceEquals(other, null))
                    return false;

                // The count needs no separate comparison because it is derived from the list;
                // entries are compared by value through EntriesEqual.
                return
                    base.Equals(other) &&
     this.HasNetworkEponPortsCount == other.HasNetworkEponPortsCount && this.NetworkEponPorts.EntriesEqual(other.NetworkEponPorts) && this.HasNetworkEponPorts == other.HasNetworkEponPorts;
            }

            /// <summary>
            /// Tests for equality with another attribute value 
            /// </summary>
            /// <param name="other">Attribute value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>

            public override bool Equals(TekAttributeValueBase other)
            {
                return ((other != null) && (typeof(TekAttributeValueNetworkPonMap).IsAssignableFrom(other.GetType())) ? Equals((TekAttributeValueNetworkPonMap)other) : false);
            }

            /// <summary>
            /// Writes the structure to the packet
            /// </summary>
            /// <param name="writer">The writer where to store the structure.</param>
            public override void Pack(System.IO.BinaryWriter writer)
            {
                base.Pack(writer);

                // Wire layout is a one-byte count followed by that many port bytes; example: ports
                // 3 and 7 pack as 02 03 07.
                if (HasNetworkEponPortsCount) { writer.Write(NetworkEponPortsCount); }

                if (HasNetworkEponPorts)
                {
                    for (int i = 0; i < NetworkEponPorts.Count; i++)
                    {
                        writer.Write(NetworkEponPorts[i]);
                    }
                }
            }

            /// <summary>
            /// Creates a clone of the object.  Creates all internal lists, etc.
            /// </summary>
            /// <returns>Clone of the object</returns>
            public TekAttributeValueNetworkPonMap CloneSpecific()
            {
                TekAttributeValueNetworkPonMap ret = new TekAttributeValueNetworkPonMap();
                // The list is cloned rather than shared, so editing the clone's ports leaves this
                // instance untouched; the clone keeps the same bounds, which the setter requires.
                ret.NetworkEponPorts = NetworkEponPorts.Clone();
                return ret;
            }

            /// <summary>
            /// Returns the size in bytes of the structure.
            /// </summary>
            /// <returns>The size in bytes of the structure.</returns>
            protected override int GetSpecificByteLength()
            {
                int returnLength = 0;
                if (HasNetworkEponPortsCount) { returnLength += 1; }

                if (HasNetworkEponPorts)
                {
                    // One byte per port, so two ports give 1 + 2 = 3 bytes in total.
                    returnLength += NetworkEponPorts.Count;
                }

                return returnLength;
            }

            /// <summary>
            /// Reads the structure from the packet
            /// </summary>
            /// <param name="reader">The reader where to get the structure.</param>
            protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
            {
                // Stays zero when the count is absent, so no port bytes are read in that case.
                byte networkEponPortsCount = new byte();

                try { if (HasNetworkEponPortsCount)networkEponPortsCount = reader.ReadByte(); } catch (System.Exception) { throw new MessageUnpackException("NetworkEponPortsCount"); };
                try
                {

                    if (HasNetworkEponPorts)
                    {
                        // Clearing first makes Unpack replace any existing ports instead of
                        // appending to them.
                        this.NetworkEponPorts.Clear();
                        // Reads exactly the number of entries announced by the count byte; a
                        // stream shorter than that is reported as a failure on NetworkEponPorts.
                        while (this.NetworkEponPorts.Count < networkEponPortsCount)
                        {
                            byte temp = reader.ReadByte();

                            this.NetworkEponPorts.Add(temp);
                        }
                    }
                }
                catch (System.Exception) { throw new MessageUnpackException("NetworkEponPorts"); }
                ;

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
        /// Class used by the framework to describe a TekAttributeValueNetworkPonMap
        /// </summary>
        internal class TekAttributeValueNetworkPonMapDescriptor : StructureDescriptor<TekAttributeValueNetworkPonMap>
        {
            /// <summary>
            /// Creates new descriptor of TekAttributeValueNetworkPonMap
            /// </summary>
            public TekAttributeValueNetworkPonMapDescriptor()
                : base("TekAttributeValueNetworkPonMap", "Tek Attribute Value Network Pon Map", "", Categories.Misc, null)
            { }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]{
                    new TekAttributeValueNetworkPonMap_NetworkEponPortsCountFieldDescriptor(),
                    new TekAttributeValueNetworkPonMap_NetworkEponPortsFieldDescriptor()
                };
            }
        }
    }

    namespace Oam.Structures
    {
        /// <summary>
        /// Class used by the framework to describe the NetworkEponPortsCount field of TekAttributeValueNetworkPonMap
        /// </summary>
        internal class TekAttributeValueNetworkPonMap_NetworkEponPortsCountFieldDescriptor : FieldDescriptor<byte, TekAttributeValueNetworkPonMap>
        {
            /// <summary>
            /// Creates new descriptor of the NetworkEponPortsCount field of TekAttributeValueNetworkPonMap
            /// </summary>
            public TekAttributeValueNetworkPonMap_NetworkEponPortsCountFieldDescriptor()
                : base("NetworkEponPortsCount", "Network EPON Ports Count", "Number of elements in Network EPON Ports")
            { }

            /// <summary>
            /// The count is derived from the list length and cannot be edited directly.
            /// </summary>
            public override bool CanSetValue { get { return false; } }

            public override byte GetValue(TekAttributeValueNetworkPonMap parent) { return parent.NetworkEponPortsCount; }

            public override bool GetHasValue(TekAttributeValueNetworkPonMap parent) { return parent.HasNetworkEponPortsCount; }
        }

        /// <summary>
        /// Class used by the framework to describe the NetworkEponPorts field of TekAttributeValueNetworkPonMap
        /// </summary>
        internal class TekAttributeValueNetworkPonMap_NetworkEponPortsFieldDescriptor : FieldDescriptor<BoundedList<byte>, TekAttributeValueNetworkPonMap>
        {
            /// <summary>
            /// Creates new descriptor of the NetworkEponPorts field of TekAttributeValueNetworkPonMap
            /// </summary>
            public TekAttributeValueNetworkPonMap_NetworkEponPortsFieldDescriptor()
                : base("NetworkEponPorts", "Network EPON Ports", "")
            { }

            /// <summary>
            /// Ties the list to its count field so the editor shows them as one length-prefixed
            /// list.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(lenField: new TekAttributeValueNetworkPonMap_NetworkEponPortsCountFieldDescriptor()); }

            public override BoundedList<byte> GetValue(TekAttributeValueNetworkPonMap parent) { return parent.NetworkEponPorts; }

            public override void SetValue(TekAttributeValueNetworkPonMap parent, BoundedList<byte> value) { parent.NetworkEponPorts = value; }

            public override bool GetHasValue(TekAttributeValueNetworkPonMap parent) { return parent.HasNetworkEponPorts; }
        }
    }
}
