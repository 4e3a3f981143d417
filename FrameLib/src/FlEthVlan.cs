using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Constains a utility type for the 802.Q ethertype and VLAN tag
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlEthVlan : IPackable
    {
        /// <summary>
        /// Gets/sets the ethernet type
        /// </summary>
        public EthTypes Type { get; set; }

        /// <summary>
        /// Gets/sets the 802.Q VLAN tag
        /// </summary>
        public VlanTag Vlan { get; set; }


        //
        // Methods
        //

        /// <summary>
        /// Sets the type field to 0x8100 and all other properties to their default values
        /// </summary>
        public FlEthVlan() : this(EthTypes.Vlan, new VlanTag())
        {
        }


        /// <summary>
        /// Creates an instance of FlEthVlan by setting all properties explicitly
        /// </summary>
        /// <param name="t"></param>
        /// <param name="v"></param>
        public FlEthVlan(EthTypes t, VlanTag v)
        {
            // The default uses the VLAN ethertype; other values, such as the outer tag type of
            // stacked VLANs, can be passed in.
            Type = t;
            Vlan = v;
        }


        /// <summary>
        /// Packs an instance of FlEthVlan to an instance of BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public void Pack(BinaryWriter b)
        {
            // The ethertype is written before the tag, which gives the order of an 802.1Q tag on
            // the wire.
            b.Write((ushort)Type);
            Vlan.Pack(b);
        }


        /// <summary>
        /// Unpacks an instance of FlEthVlan from an instance of the BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public void Unpack(BinaryReader b)
        {
            Type = (EthTypes)b.ReadUInt16();
            // The existing Vlan object is filled in place, so it must not be null.
            Vlan.Unpack(b);
        }


        /// <summary>
        /// Gets the string representation of this instance, showing Type, TPID and VID values.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The ethertype is shown in hex; for example Vlan prints as "Ethertype 0x8100"
            // followed by the tag.
            return string.Format("Ethertype 0x{0} {1}", ((ushort)Type).ToString("X"), Vlan.ToString());
        }


        /// <summary>
        /// Determines if two instances of FlEthVlan are equal by comparing the values of all properties
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            var other = obj as FlEthVlan;
            if (other != null)
            {
                // Equality needs Vlan to be non-null on the other instance and relies on
                // VlanTag.Equals.
                return other.Type == Type && other.Vlan.Equals(Vlan);
            }

            return false;
        }


        /// <summary>
        /// Gets the hashecode of this instance as the hashcode of the string representation
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from ToString so that instances which print the same, and so compare
            // equal, share a hash code.
            return ToString().GetHashCode();
        }
    }
}
