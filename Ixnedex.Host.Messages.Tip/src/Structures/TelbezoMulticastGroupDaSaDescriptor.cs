/*
 * Gives the framework's generic display and editing code names, a description, a category and
 * typed accessors for a TelbezoMulticastGroupDaSa, so that code can show and change the structure
 * without knowing its type. GetFields hands out one descriptor for Da and one for Sa. Each reads
 * and writes through the structure's own properties, so the null checks in those setters also
 * apply to edits made here. Only the two MAC addresses specific to this label are listed; Length,
 * UserVlan and the label type are not among these fields.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Display and edit metadata for TelbezoMulticastGroupDaSa: names, a description and accessors for
    /// each field.
    /// </summary>
    internal sealed class TelbezoMulticastGroupDaSaDescriptor : StructureDescriptor<TelbezoMulticastGroupDaSa>
    {
        public override string ShortName
        {
            get { return "TelbezoMulticastGroupDaSa"; }
        }

        public override string LongName
        {
            get { return "Telbezo Multicast Group Da Sa"; }
        }

        public override string Description
        {
            get { return "Multicast label that is a user ID, MAC DA and MAC SA"; }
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
            // Da comes before Sa, the same order in which Pack writes them and
            // UnpackClassifiedFields reads them, at six bytes each, so the label-specific part is
            // 12 bytes.
            return new IFieldDescriptor[]
            {
                new DaFieldDescriptor(),
                new SaFieldDescriptor(),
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
                // TelbezoMulticastGroupDaSa is sealed, so only that exact type passes this test; a
                // parent of any other type, such as a TelbezoMulticastGroupDaVid, falls through to
                // the ArgumentException below.
                if (parent != null && typeof(TelbezoMulticastGroupDaSa).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoMulticastGroupDaSa)parent).Da;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value is assigned through the Da property, so a null address is rejected there
            /// with ArgumentNullException, after the parent checks here have passed.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupDaSa).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoMulticastGroupDaSa)parent).Da = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class SaFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Sa"; }
            }

            public override string LongName
            {
                get { return "Sa"; }
            }

            public override string Description
            {
                get { return "MAC source address"; }
            }

            /// <summary>
            /// Same parent checks as the Da accessor. The value comes from the Sa property, which
            /// holds the second six-byte address on the wire.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupDaSa).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoMulticastGroupDaSa)parent).Sa;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// As with Da, a null address is refused by the Sa property setter, so the structure
            /// never holds a null source address.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupDaSa).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoMulticastGroupDaSa)parent).Sa = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
