/*
 * Represents a single multicast group label with no type-specific payload. Only the base fields
 * Length and UserVlan carry data, and the constructor sets the label type to IdDa. Packing, sizing
 * and unpacking add nothing beyond the base class. The descriptor lists no fields and no length
 * field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Specifies a multicast group label that is unknown
    /// </summary>
    public sealed class TelbezoMulticastGroupUnknown : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupUnknown> {
        /// <summary>
        /// Initializes a new instance of the TelbezoMulticastGroupUnknown class.
        /// </summary>
        public TelbezoMulticastGroupUnknown() {
            // This class does not override LblType, so this value is only a starting default.
            LblType = TelbezoMulticastLabelType.IdDa;
        }

        /// <summary>
        /// Initializes a new instance of the TelbezoMulticastGroupUnknown class.
        /// </summary>
        public TelbezoMulticastGroupUnknown(byte length, ushort userVlan)
            : this() {
            // Runs after this(), so LblType is already IdDa when Length and UserVlan are assigned.
            Length = length;
            UserVlan = userVlan;
        }

        /* IEquatable Methods */

        public bool Equals(TelbezoMulticastGroupUnknown other) {
            if(other == null) {
                return false;
            }

            // Equality rests entirely on the base comparison, because this class adds no fields.
            return base.Equals(other);
        }

        /* Overridden Methods */

        public override bool Equals(TelbezoMulticastGroupBase other) {
            // Sealed type, so only exact instances can match. Other subclasses of the group base
            // give false rather than a cast error.
            return other != null &&
                typeof(TelbezoMulticastGroupUnknown).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoMulticastGroupUnknown)other);
        }

        public override void Pack(BinaryWriter writer) {
            // Only the base part is written. GetSpecificByteLength returning 0 keeps the computed
            // size consistent with this.
            base.Pack(writer);
        }

        /* Methods */

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        /// <returns></returns>
        public TelbezoMulticastGroupUnknown CloneSpecific() {
            // The copy takes its LblType from the constructor, which sets IdDa, and then copies
            // Length and UserVlan from this instance.
            var that = new TelbezoMulticastGroupUnknown();

            that.Length = Length;
            that.UserVlan = UserVlan;

            return that;
        }

        /* Override Methods */

        protected override int GetSpecificByteLength() {
            var len = 0;
            // Adds no bytes to the size reported by the base.
            return len;
        }

        /// <summary>
        /// Consumes nothing, leaving any bytes after the base fields in the stream.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
        }

        /* ICloneable Methods */

        public override object Clone() {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Descriptor for <see cref="TelbezoMulticastGroupUnknown"/>
    /// </summary>
    internal sealed class TelbezoMulticastGroupUnknownDescriptor : StructureDescriptor<TelbezoMulticastGroupUnknown> {
        /* IEnumDescriptor Overrides */

        public override string ShortName {
            get { return "TelbezoMulticastGroupUnknown"; }
        }

        public override string LongName {
            get { return "Telbezo Multicast Group Unknown"; }
        }

        public override string Description {
            get { return "Parameters for unknown multicast group labels"; }
        }

        public override ICategory Category {
            get { return Categories.Telbezo; }
        }

        /* IStructureDescriptor Overrides */

        public override ILengthFieldInfo LengthFieldInfo {
            get {
                return null;
            }
        }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Empty, because the structure defines no fields beyond the base.
            return new IFieldDescriptor[] {
            };
        }
    }
}
