using System;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Multicast group whose label type is IdDa and which adds no fields beyond the base, so its
    /// packed body is zero bytes.
    /// </summary>
    public class TelbezoMulticastGroupUnknown : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupUnknown>
    {
        public TelbezoMulticastGroupUnknown()
        {
            // Label type is fixed to IdDa for this variant.
            LblType = TelbezoMulticastLabelType.IdDa;
        }

        /// <summary>
        /// Both values are stored in base properties. This type adds no state of its own.
        /// </summary>
        public TelbezoMulticastGroupUnknown(
            Byte length,
            UInt16 userVlan) : this()
        {
            Length = length;
            UserVlan = userVlan;
        }

        /// <summary>
        /// Since there are no extra fields, equality is the same as base equality.
        /// </summary>
        public bool Equals(TelbezoMulticastGroupUnknown other)
        {
            if (other == null) return false;

            return (base.Equals(other));
        }

        /// <summary>
        /// Returns false when the other group is a different subclass, even if the base fields
        /// match.
        /// </summary>
        public override bool Equals(TelbezoMulticastGroupBase other)
        {            
            return (other != null &&
                    typeof(TelbezoMulticastGroupUnknown).IsAssignableFrom(other.GetType()) &&
                    Equals((TelbezoMulticastGroupUnknown)other));
        }

        /// <summary>
        /// Only base fields are packed. Nothing follows them for this variant.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Creates a new instance of TelbezoMulticastGroupUnknown with values equal to those held
        /// by this instance.
        /// </summary>
        /// <returns>A new instance of TelbezoMulticastGroupUnknown with values equal to those held
        /// by this instance.</returns>
        public new TelbezoMulticastGroupUnknown CloneSpecific()
        {
            // The constructor sets LblType, so only Length and UserVlan are copied.
            var ret = new TelbezoMulticastGroupUnknown();
            ret.Length = Length;
            ret.UserVlan = UserVlan;
            return ret;
        }

        /// <summary>
        /// Returns the length in bytes of the byte array that would be returned by Pack().
        /// </summary>
        /// <returns>Length in bytes of the byte array that would be returned by Pack().</returns>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            return length;
        }

        /// <summary>
        /// Left empty on purpose: this variant has no bytes after the base fields.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoMulticastGroupUnknownDescriptor : StructureDescriptor<TelbezoMulticastGroupUnknown>
    {
        public TelbezoMulticastGroupUnknownDescriptor()
            : base("TelbezoMulticastGroupUnknown", "Telbezo Multicast Group Unknown", "Parameters for unknown multicast group labels", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Returns no fields, since all editable values belong to the base.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
