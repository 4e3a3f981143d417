/*
 * Gives the framework's generic display and editing code names, a description, a category and
 * typed accessors for the two label-specific fields of TelbezoMulticastGroupDaVid: the MAC
 * destination address and the VLAN ID. Each accessor checks that the parent is a
 * TelbezoMulticastGroupDaVid before calling the matching property. It throws ArgumentNullException
 * for a null parent and ArgumentException for a parent of any other type.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Display and edit metadata for TelbezoMulticastGroupDaVid.
    /// </summary>
    internal sealed class TelbezoMulticastGroupDaVidDescriptor : StructureDescriptor<TelbezoMulticastGroupDaVid>
    {
        public override string ShortName
        {
            get { return "TelbezoMulticastGroupDaVid"; }
        }

        public override string LongName
        {
            get { return "Telbezo Multicast Group Da Vid"; }
        }

        public override string Description
        {
            get { return "Multicast label that is a user ID, MAC DA and VID"; }
        }

        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Da comes first and Vid second, the order in which Pack writes them: six bytes of
            // address, then a two-byte unsigned value, for eight bytes in all.
            return new IFieldDescriptor[]
            {
                new DaFieldDescriptor(),
                new VidFieldDescriptor(),
            };
        }

        private class DaFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Da"; }
            }

            public override string LongName
            {
                get { return "Da"; }
            }

            public override string Description
            {
                get { return "MAC destination address"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // The class is sealed, so only an exact TelbezoMulticastGroupDaVid passes; a
                // TelbezoMulticastGroupDaSa, for example, gets the ArgumentException.
                if (parent != null && typeof(TelbezoMulticastGroupDaVid).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoMulticastGroupDaVid)parent).Da;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// SetValue hands the value to the Da property, which rejects null with
            /// ArgumentNullException, so a null address never reaches the structure.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupDaVid).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoMulticastGroupDaVid)parent).Da = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class VidFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "Vid"; }
            }

            public override string LongName
            {
                get { return "Vid"; }
            }

            public override string Description
            {
                get { return "VLAN ID"; }
            }

            /// <summary>
            /// Vid is a plain ushort, so any value from 0 to 65535 can be read and written; neither
            /// this accessor nor the Vid property limits the range.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupDaVid).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoMulticastGroupDaVid)parent).Vid;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For example, setting 100 on a TelbezoMulticastGroupDaVid stores 100, and Pack later
            /// writes it with BinaryWriter.Write(ushort) as two bytes.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupDaVid).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoMulticastGroupDaVid)parent).Vid = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
