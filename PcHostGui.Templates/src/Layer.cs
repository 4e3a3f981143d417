/*
 * Describes packet header layers as fixed, ordered lists of named bit fields, and names the header
 * field that a template field's bit position falls in. A Layer holds an unchangeable list of Field
 * entries and can only be built through its private constructor, so the only instances are the
 * static readonly tables in OnuLayers and OltLayers. Each GetProperName checks hard-coded names
 * first, then whether the template field is valid. It then finds the layer whose number matches
 * the field's LayerSelect by reflecting over the nested class's public static readonly Layer
 * fields. Finally it adds up that layer's field widths in order until the field's start bit falls
 * inside one, and returns that field's Name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Utilities;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Templates
{
    /// <summary>
    /// Represent one single layer of the template header sections
    /// </summary>
    public class Layer : IEnumerable<Layer.Field>
    {
        /// <summary>
        /// Represent header sizes of L2,L2.Some,L3 and L4 Fields
        /// </summary>
        public struct Field
        {
            /// <summary>
            /// Width in bits. It is summed by TotalBitCount and, in declaration order, by the
            /// GetProperName walks, so changing one width shifts the start of every later field in
            /// the same layer.
            /// </summary>
            private int _width;
            /// <summary>
            /// DisplayName may be an empty string, as for the single-bit CFI and bottom-of-stack
            /// entries; GetProperName returns Name, which every table entry fills in.
            /// </summary>
            private string _displayName;
            private string _name;

            /// <summary>
            /// Give lenght of header size in bits
            /// </summary>
            public int Width
            {
                get { return _width; }
            }
            /// <summary>
            /// Gives display name of Field
            /// </summary>
            public string DisplayName
            {
                get { return _displayName; }
            }

            /// <summary>
            /// Gives give name of the Field
            /// </summary>
            public string Name
            {
                get { return _name; }
            }

            /// <summary>
            /// The values are stored as given with no check, so a zero width would make an entry
            /// that no bit position can ever resolve to.
            /// </summary>
            public Field(int pWidth, string pDisplayName, string pName)
            {
                _width = pWidth;
                _displayName = pDisplayName;
                _name = pName;
            }
        }

        #region Private Fields
        /// <summary>
        /// Fields are kept in bit order from the start of the layer: entry 0 covers the first bits,
        /// and each following entry begins where the previous one ends. Nothing outside the
        /// constructor changes this list, so the layout is fixed once built.
        /// </summary>
        private List<Field> _fields;
        private string _layerName;
        /// <summary>
        /// This is the key GetLayerForNumber matches against a template field's LayerSelect, so it
        /// has to be unique among the tables of the same nested class.
        /// </summary>
        private int _layerNum;
        #endregion Private Fields

        #region Public Properties
        /// <summary>
        /// Gives name of layer
        /// </summary>
        public string Name
        {
            get { return _layerName; }
        }

        /// <summary>
        /// Gives Layer Number of the Layer
        /// </summary>
        public int LayerNum
        {
            get
            {
                return _layerNum;
            }
        }
        /// <summary>
        /// Gives number of fields  present in the Layer
        /// </summary>
        public int Count
        {
            get
            {
                return _fields.Count;
            }
        }

        /// <summary>
        /// Gets  the Specific field of the Layer
        /// </summary>
        public Field this[int pIdx]
        {
            // List indexing, so an index below zero or at or beyond Count throws
            // ArgumentOutOfRangeException rather than returning a default field.
            get { return _fields[pIdx]; }
        }

        /// <summary>
        /// Gives Total Length(Number of Bits) of the Layer
        /// </summary>
        public int TotalBitCount
        {
            // Recomputed on every call by summing the widths; for example, the OLT L4Header gives
            // 16+16+16+16+32+4+3+3+6+16+16+16+32 = 192 bits, and the ONU L2Header gives 256 bits,
            // which is eight 32-bit words.
            get
            {
                // An empty layer yields 0, since the loop body never runs.
                int lBitCount = 0;
                foreach (Field lField in _fields)
                {
                    lBitCount += lField.Width;
                }
                return lBitCount;
            }
        }
        #endregion Public Proeprties

        /// <summary>
        /// Private, so only the nested static classes can create layers, and the set of known
        /// layouts is exactly their readonly fields. The params array lets each table list its
        /// fields inline in bit order.
        /// </summary>
        private Layer(string pLayerName, int pLayerNum, params Field[] pFields)
        {
            _layerName = pLayerName;
            _layerNum = pLayerNum;
            // Copies the array into a new list, so the layer does not share storage with the array
            // it was built from.
            _fields = new List<Field>(pFields);
        }


        /// <summary>
        /// Gives Display Name for this layer
        /// </summary>
        /// <returns>Display name of the layer</returns>
        public override string ToString()
        {
            // Returns the descriptive layer name, such as "L4 TCP/UDP", so formatting a Layer as a
            // string shows that name.
            return Name;
        }



        #region IEnumerable<Field> Members
        /// <summary>
        /// Gives Enumurator for all the fields 
        /// </summary>
        /// <returns>Enumurtor Class for all the fields</returns>
        public IEnumerator<Field> GetEnumerator()
        {
            // Yields the fields in the same bit order the GetProperName walks use.
            return _fields.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic interface returns the same list enumerator, so both forms of enumeration
        /// see identical items in identical order.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _fields.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Layer.Fields for L2,L2,Some,L3 and L4 layers
        /// </summary>
        public static class OnuLayers
        {
            /// <summary>
            /// Resolves a display name for the ONU template field at pIdx. The checks run in a
            /// fixed order: a null template, then hard-coded names, then the index range, then
            /// field validity, and only then the bit-position lookup. Any path that cannot reach a
            /// layer field ends in "Unknown".
            /// </summary>
            public static string GetProperName(PcHostGui.Templates.ONU_Templates.OnuPortFieldsTemplate pFields, int pIdx)
            {
                // A missing template gives "Unknown" instead of throwing, so callers may pass
                // null.
                if (pFields == null)
                    return "Unknown";
                // Hard-coded index/name pairs override everything after them. An index listed here
                // gets its fixed name even if it lies past the end of Fields or the field there is
                // not proper.
                List<Pair<int, string>> lHardCoded = pFields.HardCoded;
                // The first pair whose First equals pIdx wins, so if an index appears twice, the
                // earlier pair in the list decides.
                foreach (Pair<int, string> kvp in lHardCoded)
                {
                    if (pIdx == kvp.First)
                    {
                        return kvp.Second;
                    }
                }
                // Indices at or beyond the field count cannot be looked up; hard-coded ones were
                // already answered above.
                if (pIdx >= pFields.Fields.Count)
                    return "Unknown";
                OnuPortFieldsTemplate.Field lField = pFields.Fields[pIdx];
                // A field that is not proper is never mapped onto a layer. It is reported as
                // "Unused" when nothing references it and as "Malformed" otherwise.
                if (!lField.IsProper)
                {
                    if (lField.ReferenceCount == 0)
                        return "Unused";
                    return "Malformed";
                }
                // A LayerSelect with no matching ONU table, for example 4, gives null here and the
                // method falls through to "Unknown".
                Layer lLayer = GetLayerForNumber(lField.LayerSelect);
                if (lLayer != null)
                {
                    // Converts the field's position into a bit index counted from the top of the
                    // layer. The formula treats BitOffset as counted from the low end of the
                    // 32-bit word, so 32 - BitOffset - BitWidth is the position of the field's
                    // highest bit within its word. Example: DWordOffset 3, BitOffset 16, BitWidth
                    // 16 gives 96 + (32 - 16 - 16) = 96.
                    int lFieldStart = lField.DWordOffset * 32 + (32 - lField.BitOffset - lField.BitWidth);
                    int lSumWidth = 0;
                    // Walks the running total of widths and returns the first entry whose end lies
                    // past fieldStart. For the ONU L2Header the totals are 40, 56, 64, 80, 128,
                    // and so on, so a start of 96 first falls below 128 and returns "Eth DA". A
                    // template field that spans several entries is named only after the entry
                    // holding its first bit.
                    for (int i = 0; i < lLayer.Count; ++i)
                    {
                        Field lSubField = lLayer[i];
                        lSumWidth += lSubField.Width;
                        if (lFieldStart < lSumWidth)
                            return lSubField.Name;
                    }
                }
                // Reached when the layer is unknown, or when fieldStart is at or beyond the
                // layer's TotalBitCount, for example 256 or more in the ONU L2Header.
                return "Unknown";
            }

            /// <summary>
            /// Gives Layer Class for specfic layerNumber
            /// </summary>
            /// <param name="pLayerNumber">Specific Layer Number</param>
            /// <returns>Layer Class</returns>
            public static Layer GetLayerForNumber(int pLayerNumber)
            {
                // Scans the public static fields by reflection on every call. IsInitOnly and the
                // exact Layer type filter out ValidLayers, which is a list of ints, so a new table
                // is found only if it is declared public static readonly Layer. GetFields returns
                // fields in no guaranteed order, so two tables with the same number would make the
                // result ambiguous.
                foreach (FieldInfo fi in typeof(OnuLayers).GetFields(BindingFlags.Static |
                                                        BindingFlags.Public))
                {
                    if (fi.IsInitOnly && fi.FieldType == typeof(Layer))
                    {
                        // Static fields are read with a null target; the as-cast plus the null
                        // test skips a field that somehow holds no layer.
                        Layer lLayer = fi.GetValue(null) as Layer;
                        if (lLayer != null && lLayer.LayerNum == pLayerNumber)
                            return lLayer;
                    }
                }
                // Numbers with no table give null. The ONU tables use 1, 2, 3, 5, 6 and 7, which
                // is the same set listed in ValidLayers.
                return null;
            }


            /// <summary>
            /// gives list of valid layers
            /// </summary>
            public static readonly IList<int> ValidLayers = new List<int>(new int[] { 1, 2, 3, 5, 6, 7 }).AsReadOnly();

            /// <summary>
            /// Get the Layers for the L2 Fields in Eth Header
            /// </summary>
            public static readonly Layer L2Header = new Layer(
                "Ethernet Header [LLID, SA, DA, DSAP, SSAP, OUI...]", 1,
                new Field(40, "Reserved (Unknown)", "Reserved"),
                new Field(16, "LLID Value", "LLID Value"),
                new Field(8, "LLID Index", "LLID Index"),
                new Field(16, "Reserved (Always 0)", "Reserved"),
                new Field(48, "Destination MAC", "Eth DA"),
                new Field(48, "Source MAC", "Eth SA"),
                new Field(16, "L2 Length Field", "L2 Length Field"),
                new Field(8, "DSAP", "DSAP"),
                new Field(8, "SSAP", "SSAP"),
                new Field(8, "CTL", "CTL"),
                new Field(24, "OUI", "OUI"),
                new Field(16, "L2 Type Field", "L2 Type Field")
            );

            /// <summary>
            /// Get the Layers for EthernetType (L2 Field Header in Eth Header)
            /// </summary>
            public static readonly Layer EtherType = new Layer("EtherType [First EtherType...]", 2,
                new Field(16, "Reserved", "Reserved (Unknown)"),
                new Field(16, "EtherType", "Eth First-EtherType"),
                new Field(16*8, "Payload", "Eth Payload")
            );

            /// <summary>
            /// Get the Layers for Vlan
            /// </summary>
            public static readonly Layer Vlan = new Layer("VLAN/L2-Frame [CoS, VID, Second EtherType...]", 3,
                new Field(3, "CoS", "Eth CoS"),
                new Field(1, "", "Eth CFI"),
                new Field(12, "VID", "Eth VID"),
                new Field(16, "EtherType", "Eth Final-EtherType"),
                new Field(3, "CoS", "Eth CoS"),
                new Field(1, "", "Eth CFI"),
                new Field(12, "VID", "Eth VID"),
                new Field(16, "EtherType", "Eth Final-EtherType"),
                new Field(3, "CoS", "Eth CoS"),
                new Field(1, "", "Eth CFI"),
                new Field(12, "VID", "Eth VID"),
                new Field(16, "EtherType", "Eth Final-EtherType")
            );

            /// <summary>
            /// Get the Layers for IpV4 Header.
            /// </summary>
            public static readonly Layer IpV4Header = new Layer("Ipv4-Header [ToS, IPv4-Protocol, IPv4-DA, IPv4-SA...]", 5,
                new Field(4, "Version", "L3 Version"),
                new Field(4, "IHL", "IPv4 IHL"),
                new Field(3, "ToS P", "IPv4 ToS Precedence"),
                new Field(5, "ToS Extra", "IPv4 ToS Extra"),
                new Field(16, "Total Length", "IPv4 Length"),
                new Field(16, "Identification", "IPv4 Ident."),
                new Field(3, "Flags", "IPv4: Flags"),
                new Field(13, "Fragment Offset", "IPv4 Offset"),
                new Field(8, "TTL", "IPv4 TTL"),
                new Field(8, "Protocol", "IPv4 Protocol"),
                new Field(16, "Header Checksum", "IPv4 Checksum"),
                new Field(32, "Source Address", "IPv4 SA"),
                new Field(32, "Destination Address", "IPv4 DA"),
                new Field(32, "Options and Padding", "IPv4 Option")
            );

            /// <summary>
            /// Get the Layers for TCP Header.
            /// </summary>
            public static readonly Layer TcpHeader = new Layer("Ipv4-Msc [TCP/UDP-Port No...]", 6,
                new Field(16, "Source Port", "TCP Src. Port"),
                new Field(16, "Destination Port", "TCP Dst. Port"),
                new Field(32, "Sequence Number", "TCP Seq No."),
                new Field(32, "Acknowledgment Number", "TCP Ack No."),
                new Field(4, "Offset", "TCP Offset"),
                new Field(3, "Rsvd.", "TCP Reserved"),
                new Field(3, "ECN", "TCP ECN"),
                new Field(6, "Control", "TCP Control"),
                new Field(16, "Window", "TCP Window"),
                new Field(16, "Checksum", "TCP CHecksum"),
                new Field(16, "Urgent Pointer", "TCP Urgent Ptr."),
                new Field(32, "Options and Padding", "TCP Option")
            );

            /// <summary>
            /// Get the Layers for IpV6 Header.
            /// </summary>
            public static readonly Layer IpV6Header = new Layer("IpV6-Header [Traffic Class, Flow Label, Ipv6-SA...]", 7,
                new Field(4, "Version", "IPv6 Version"),
                new Field(8, "Traffic Class", "IPv6 Traffic Class"),
                new Field(20, "Flow Label", "IPv6 Flow Label"),
                new Field(16, "Payload Length", "IPv6 Length"),
                new Field(8, "Next Header", "IPv6 Next Hdr."),
                new Field(8, "Hop Limit", "IPv6 Hop Limit"),
                new Field(128, "Source Address", "IPv6 SA"),
                new Field(128, "Destination Address", "IPv6 DA")
            );
        }

        /// <summary>
        /// Layer.Fields for L2,L2,Some,L3 and L4 layers
        /// </summary>
        public static class OltLayers
        {
            /// <summary>
            /// Same resolution order as the ONU version, but fields is dereferenced straight away
            /// with no null check, so the caller must pass a template. Hard-coded names come from
            /// GetHardCodedFieldName, which the code treats as returning null when an index has no
            /// fixed name.
            /// </summary>
            public static string GetProperName(OltFieldsTemplate fields, int index)
            {
                string hardCoded = fields.GetHardCodedFieldName(index);
                if (hardCoded != null)
                    return hardCoded;
                // Past the end of the template's fields, nothing can be looked up, so the index is
                // reported as "Unknown".
                if (index >= fields.Fields.Count)
                    return "Unknown";
                OltFieldsTemplate.Field field = fields.Fields[index];
                // As in the ONU version, an unreferenced improper field is "Unused" and a
                // referenced one is "Malformed", and neither reaches the layer lookup.
                if (!field.IsProper)
                {
                    if (field.ReferenceCount == 0)
                        return "Unused";
                    return "Malformed";
                }
                // OLT layer numbers are 1, 4 to 16, 22 and 23; any other LayerSelect, such as 2, 3
                // or 17 to 21, finds no table and ends in "Unknown".
                Layer layer = GetLayerForNumber(field.LayerSelect);
                if (layer != null)
                {
                    // Same arithmetic as the ONU version, written without the inner parentheses.
                    // Example in the OLT L2Header: DWordOffset 1, BitOffset 16, BitWidth 16 gives
                    // 32 + 32 - 16 - 16 = 32. The running totals are 32, 48, 64, 112, 160 and 176,
                    // so 32 is not below 32 but is below 48, which returns "LLID Value".
                    int fieldStart = field.DWordOffset * 32 + 32 - field.BitOffset - field.BitWidth;
                    int sumWidth = 0;
                    // Because the comparison is strict, a start exactly on a boundary belongs to
                    // the next entry, as in the example above. In L3Others, all sixteen 32-bit
                    // entries share one name, so any start below 512 returns "Generic L3 Header".
                    for (int i = 0; i < layer.Count; ++i)
                    {
                        Field subField = layer[i];
                        sumWidth += subField.Width;
                        if (fieldStart < sumWidth)
                            return subField.Name;
                    }
                }
                // Also reached when fieldStart is at or past the layer's total width, for example
                // 192 or more in L4Header.
                return "Unknown";
            }

            /// <summary>
            /// Gives the Layer Class for Specific Layer Number 
            /// </summary>
            /// <param name="layerNum">Specific Layer Number</param>
            /// <returns>Layer Class for the specfic layer number </returns>
            public static Layer GetLayerForNumber(int layerNum)
            {
                // The same reflective scan over OltLayers, so it searches only the OLT tables,
                // even where an ONU table has the same number. No list of valid numbers is kept
                // here; the readonly Layer fields alone define which numbers resolve.
                foreach (FieldInfo fi in typeof(OltLayers).GetFields(BindingFlags.Static |
                                                        BindingFlags.Public))
                {
                    if (fi.IsInitOnly && fi.FieldType == typeof(Layer))
                    {
                        // Reading a static field through reflection needs no instance, so null is
                        // passed as the target.
                        Layer layer = fi.GetValue(null) as Layer;
                        if (layer != null && layer.LayerNum == layerNum)
                            return layer;
                    }
                }
                // An unmatched number gives null; both GetProperName callers treat that as
                // "Unknown".
                return null;
            }

            /// <summary>
            /// Get the Layers for L2 Fields in Eth Header
            /// </summary>
            public static readonly Layer L2Header = new Layer("Preamble / L2 Header", 1,
                new Field(32, "Timestamp Preamble", "Timestamp Preamble"),
                new Field(16, "LLID", "LLID Value"),
                new Field(16, "Reserved", "Preamble Reserved"),
                new Field(48, "Dest Address", "L2 Destination Address"),
                new Field(48, "Source Address", "L2 Source Address"),
                new Field(16, "EtherType", "L2 EtherType")
            );

            /// <summary>
            /// Get the Layers for Service Vlan Tag
            /// </summary>
            public static readonly Layer L2Svlan = new Layer("L2 Service VLAN Tag", 4,
                new Field(16, "Type", "SVLAN TPID/EtherType"),
                new Field(3, "CoS", "SVLAN CoS"),
                new Field(1, "", "SVLAN CFI"),
                new Field(12, "VID", "SVLAN ID"),
                new Field(16, "Type", "SVLAN TPID/EtherType"),
                new Field(3, "CoS", "SVLAN CoS"),
                new Field(1, "", "SVLAN CFI"),
                new Field(12, "VID", "SVLAN ID")
            );

            /// <summary>
            /// Get the Layers for Customer Vlan Tag
            /// </summary>
            public static readonly Layer L2Cvlan = new Layer("L2 Customer VLAN Tag", 5,
                new Field(16, "Type", "CVLAN TPID/EtherType"),
                new Field(3, "CoS", "CVLAN CoS"),
                new Field(1, "", "CVLAN CFI"),
                new Field(12, "VID", "CVLAN ID"),
                new Field(16, "Type", "CVLAN TPID/EtherType"),
                new Field(3, "CoS", "CVLAN CoS"),
                new Field(1, "", "CVLAN CFI"),
                new Field(12, "VID", "CVLAN ID")
            );

            /// <summary>
            /// Get the Layers for L2 Logical Link control(LLC)
            /// </summary>
            public static readonly Layer L2Llc = new Layer("L2 Logical Link Control", 6,
                new Field(8, "DSAP", "LLC DSAP"),
                new Field(8, "SSAP", "LLC SSAP"),
                new Field(8, "Control", "LLC Control Field"),
                new Field(64, "Data", "LLC Data")
            );

            /// <summary>
            /// Get the Layers for MPLS Tags
            /// </summary>
            public static readonly Layer L25Mpls = new Layer("L2.5 MPLS Tags", 7,
                new Field(20, "Label", "MPLS Label Value"),
                new Field(3, "QoS", "MPLS QoS"),
                new Field(1, "", "MPLS Bottom-of-Stack"),
                new Field(8, "TTL", "MPLS Time-to-Live"),
                new Field(20, "Label", "MPLS Label Value"),
                new Field(3, "QoS", "MPLS QoS"),
                new Field(1, "", "MPLS Bottom-of-Stack"),
                new Field(8, "TTL", "MPLS Time-to-Live"),
                new Field(20, "Label", "MPLS Label Value"),
                new Field(3, "QoS", "MPLS QoS"),
                new Field(1, "", "MPLS Bottom-of-Stack"),
                new Field(8, "TTL", "MPLS Time-to-Live"),
                new Field(20, "Label", "MPLS Label Value"),
                new Field(3, "QoS", "MPLS QoS"),
                new Field(1, "", "MPLS Bottom-of-Stack"),
                new Field(8, "TTL", "MPLS Time-to-Live")
            );

            /// <summary>
            /// Get the Layers for l3IpV4 header
            /// </summary>
            public static readonly Layer L3IpV4Header = new Layer("L3 IPv4 Header", 8, 
                new Field(4, "Version", "L3 Version"),
                new Field(4, "IHL", "IPv4 IHL"),
                new Field(3, "ToS", "IPv4 ToS Precedence"),
                new Field(5, "ToS Extra", "IPv4 ToS Extra"),
                new Field(16, "Length", "IPv4 Length"),
                new Field(16, "Identification", "IPv4 Identification"),
                new Field(3, "Flags", "IPv4 Flags"),
                new Field(13, "Offset", "IPv4 Fragment Offset"),
                new Field(8, "TTL", "IPv4 TTL"),
                new Field(8, "Protocol", "IPv4 Protocol"),
                new Field(16, "Checksum", "IPv4 Header Checksum"),
                new Field(32, "Source Address", "IPv4 Source Address"),
                new Field(32, "Dest Address", "IPv4 Destination Address"),
                new Field(32, "Options", "IPv4 Options and Padding")
            );

            /// <summary>
            /// Get the Layers for L3 IPv6 First Header Section
            /// </summary>
            public static readonly Layer L3IPv6FirstHeader = new Layer("L3 IPv6 First Header", 9,
                new Field(4, "Version", "IPv6 Version"),
                new Field(8, "Traffic Class", "IPv6 Traffic Class"),
                new Field(20, "Flow Label", "IPv6 Flow Label"),
                new Field(16, "Payload Length", "IPv6 Payload Length"),
                new Field(8, "Next Header", "IPv6 Next Header"),
                new Field(8, "Hop Limit", "IPv6Hop Limit"),
                new Field(128, "Source Address", "IPv6 Source Address"),
                new Field(128, "Dest Address", "IPv6 Destination Address")
            );

            /// <summary>
            /// Get the Fields for IPv6 Hop-By-Hop Extension Header
            /// </summary>
            public static readonly Layer L3IPv6HopByHopHeder = new Layer("L3 IPv6 Hop-By-Hop Extension Header", 10,
                new Field(8, "Next", "IPv6 Hop-By-Hop Header Next"),
                new Field(8, "Length", "IPv6 Hop-By-Hop Header Length"),
                new Field(112, "Options", "IPv6 Hop-By-Hop Options")
            );

            /// <summary>
            /// Get the IPv6 Second header Fields 
            /// </summary>
            public static readonly Layer L3IPv6SecondHeader = new Layer("L3 IPv6 Second Header", 11,   
                new Field(8, "Next", "IPv6 2nd Header Next"),
                new Field(8, "Length", "IPv6 2nd Header Length"),
                new Field(112, "Header", "IPv6 2nd Header Extra")
            );

            /// <summary>
            /// Get the fields for IPv6 Routing Header
            /// </summary>
            public static readonly Layer L3IPv6RoutingHeader = new Layer("L3 IPv6 Routing Header", 12,
                new Field(8, "Next", "IPv6 Routing Header Next"),
                new Field(8, "Length", "IPv6 Routing Header Length"),
                new Field(8, "Seg Left", "IPv6 Routing Segments Left"),
                new Field(8, "Reserved", "IPv6 Routing Header Reserved"),
                new Field(128, "Address 1", "IPv6 Address 1"),
                new Field(128, "Address 2", "IPv6 Address 2"),
                new Field(128, "Address 3", "IPv6 Address 3"),
                new Field(128, "Address 4", "IPv6 Address 4")
            );

            /// <summary>
            /// Gets the fields for IPv6 Fragmentation Header
            /// </summary>
            public static readonly Layer L3IPv6FragHeader = new Layer("L3 IPv6 Fragmentation Header", 13,
                new Field(8, "Next", "IPv6 Fragmentation Header Next"),
                new Field(8, "Reserved", "IPv6 Fragmentation Header Reserved"),
                new Field(13, "Offset", "IPv6 Fragmentation Offset"),
                new Field(2, "", "IPv6 Fragmentation Header Reserved"),
                new Field(1, "", "IPv6 More Fragments"),
                new Field(32, "Identification", "IPv6 Fragmentation Identification")
            );

            /// <summary>
            /// Gets the Fields for IPv6 Authentication Header 
            /// </summary>
            public static readonly Layer L3IPv6AuthHeader = new Layer("L3 IPv6 Authentication Header", 14,
                new Field(8, "Next", "IPv6 Authentication Header Next"),
                new Field(8, "Length", "IPv6 Authentication Header Length"),
                new Field(16, "Reserved", "IPv6 Authentication Header Reserved"),
                new Field(32, "SPI", "IPv6 Authentication SPI"),
                new Field(32, "Sequence Number", "IPv6 Authentication Sequence Number"),
                new Field(128, "Authentication Data", "IPv6 Authentication Data")
            );

            /// <summary>
            /// Gets the Fields for IPv6 Destinations Option Header
            /// </summary>
            public static readonly Layer L3IPv6DestOptsHeader = new Layer("L3 IPv6 Destination Options Header", 15,
                new Field(8, "Next", "IPv6 Destination Options Header Next"),
                new Field(8, "Length", "IPv6 Destination Options Header Length"),
                new Field(112, "Options", "IPv6 Destination Options")
            );

            /// <summary>
            /// Get the Fields for IPv6 Security Header
            /// </summary>
            public static readonly Layer L3IPv6SecurityHeader = new Layer("L3 IPv6 Security (ESP) Header", 16,
                new Field(32, "SPI", "IPv6 ESP SPI"),
                new Field(32, "Sequence Number", "IPv6 ESP Sequence Number"),
                new Field(128, "Payload", "IPv6 ESP Payload")
            );

            /// <summary>
            /// Get the Fields for a generic L3 Header of 16 words
            /// </summary>
            public static readonly Layer L3Others = new Layer("L3 Others (Generic)", 22,
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header"),
                new Field(32, "Header", "Generic L3 Header")
            );

            /// <summary>
            /// Get the TCP/UDP Fields
            /// </summary>
            public static readonly Layer L4Header = new Layer("L4 TCP/UDP", 23,
                new Field(16, "Source Port", "TCP/UDP Source Port"),
                new Field(16, "Dest Port", "TCP/UDP Destination Port"),
                new Field(16, "Len/Seq", "UDP Length/TCP Seq Number"),
                new Field(16, "Checksum/Seq", "UDP Checksum/TCP Seq Number"),
                new Field(32, "Ack Number", "TCP Acknowledgment Number"),
                new Field(4, "Offset", "TCP Offset"),
                new Field(3, "", "TCP Reserved"),
                new Field(3, "ECN", "TCP ECN"),
                new Field(6, "Control", "TCP Control"),
                new Field(16, "Window", "TCP Window"),
                new Field(16, "CHecksum", "TCP Checksum"),
                new Field(16, "Urgent Pointer", "TCP Urgent Pointer"),
                new Field(32, "Options and Padding", "TCP Options and Padding")
            );
        }
    }
}
