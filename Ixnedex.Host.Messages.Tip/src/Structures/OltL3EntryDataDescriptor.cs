/*
 * Describes the OltL3EntryData structure to the message framework: its names, its category and an
 * ordered set of five field descriptors for IP, MAC, VLAN ID, lease time and lease age. Each
 * nested descriptor reads or writes one property of an OltL3EntryData that is passed in as a plain
 * object, so generic framework code can inspect and edit entries without knowing the concrete
 * type. All accessors check the parent in the same way. A null parent raises
 * ArgumentNullException, and a non-null object that is not an OltL3EntryData or a subtype raises
 * ArgumentException.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltL3EntryDataDescriptor : StructureDescriptor<OltL3EntryData>
    {
        // Static "object" members

        public override string ShortName { get { return "OltL3EntryData"; } }
        public override string LongName { get { return "OLT L3 Entry Data"; } }
        public override string Description { get { return "Data for one OLT L3 entry"; } }

        /// <summary>
        /// Puts this structure in the same layer-3 category as the L3 mode, L3 extended option and
        /// L3 link entry descriptors.
        /// </summary>
        public override ICategory Category { get { return Categories.Layer3; } }

        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Builds a new array of fresh descriptor instances on each call. The array order is the
        /// field order the framework presents, so inserting or moving an element here changes that
        /// order for every consumer.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new IpFieldDescriptor(),
                    new MacFieldDescriptor(),
                    new VidFieldDescriptor(),
                    new LeaseTimeFieldDescriptor(),
                    new LeaseAgeFieldDescriptor(),
                };
        }

        /// <summary>
        /// Exposes OltL3EntryData.Ip as an IpAddress field. The other four nested descriptors
        /// repeat the same get/set pattern for their own property.
        /// </summary>
        private class IpFieldDescriptor : FieldDescriptor<IpAddress>
        {
            public override string ShortName { get { return "Ip"; } }
            public override string LongName { get { return "IP"; } }
            public override string Description { get { return "IP address"; } }

            public override IpAddress GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // IsAssignableFrom accepts OltL3EntryData and any derived type, so once this test
                // passes the cast that follows cannot fail.
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) return ((OltL3EntryData)parent).Ip;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, IpAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // The value goes straight to the Ip property, so the only checks applied to it are
                // whatever that setter does.
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) ((OltL3EntryData)parent).Ip = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class MacFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Mac"; } }
            public override string LongName { get { return "MAC"; } }
            public override string Description { get { return "MAC address"; } }

            public override MacAddress GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) return ((OltL3EntryData)parent).Mac;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) ((OltL3EntryData)parent).Mac = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Vid and the two lease fields are plain unsigned integers. Every UInt16 or UInt32 value
        /// is accepted here without any range check.
        /// </summary>
        private class VidFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Vid"; } }
            public override string LongName { get { return "Vid"; } }
            public override string Description { get { return "Network VLAN ID"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) return ((OltL3EntryData)parent).Vid;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) ((OltL3EntryData)parent).Vid = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// LeaseTime is a 32-bit unsigned count whose unit the description gives as seconds. Its
        /// largest value, 4294967295, is therefore roughly 136 years.
        /// </summary>
        private class LeaseTimeFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "LeaseTime"; } }
            public override string LongName { get { return "Lease Time"; } }
            public override string Description { get { return "Lease time (in seconds)"; } }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) return ((OltL3EntryData)parent).LeaseTime;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) ((OltL3EntryData)parent).LeaseTime = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// LeaseAge uses the same UInt32 seconds representation as LeaseTime. No relation between
        /// the two, such as the age not exceeding the time, is enforced here.
        /// </summary>
        private class LeaseAgeFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "LeaseAge"; } }
            public override string LongName { get { return "Lease Age"; } }
            public override string Description { get { return "Lease age (in seconds)"; } }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) return ((OltL3EntryData)parent).LeaseAge;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Writes go directly to the entry object, so a change made through this descriptor
                // is visible to anything holding the same OltL3EntryData reference.
                if (parent != null && typeof(OltL3EntryData).IsAssignableFrom(parent.GetType())) ((OltL3EntryData)parent).LeaseAge = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
