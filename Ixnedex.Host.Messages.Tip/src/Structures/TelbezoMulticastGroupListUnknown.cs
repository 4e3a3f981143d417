/*
 * Represents a multicast group list that carries no label entries of its own. The constructor sets
 * the label type to IdDa, and all serialization falls through to the base class. Pack writes only
 * the base part, the specific length is 0, and unpacking consumes no bytes. The descriptor lists
 * no fields and no length field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Specifies a list of multicast labels that are unknown
    /// </summary>
    public sealed class TelbezoMulticastGroupListUnknown : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListUnknown> {
        /// <summary>
        /// Initializes a new instance of the TelbezoMulticastGroupListUnknown class.
        /// </summary>
        public TelbezoMulticastGroupListUnknown() {
            // This class does not override LblType, so nothing here stops a caller from setting it
            // to another value later.
            LblType = TelbezoMulticastLabelType.IdDa;
        }

        /* IEquatable Methods */

        public bool Equals(TelbezoMulticastGroupListUnknown other) {
            if(other == null) {
                return false;
            }

            // With no fields of its own, equality is decided entirely by the base comparison.
            return base.Equals(other);
        }

        /* Overridden Methods */

        public override bool Equals(TelbezoMulticastGroupListBase other) {
            // The class is sealed, so only exact instances of this type can compare as equal. Any
            // other subclass gives false.
            return other != null &&
                typeof(TelbezoMulticastGroupListUnknown).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoMulticastGroupListUnknown)other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        /* Methods */

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        /// <returns></returns>
        public TelbezoMulticastGroupListUnknown CloneSpecific() {
            // The copy holds only what the constructor sets. Nothing else is read from this
            // instance.
            var that = new TelbezoMulticastGroupListUnknown();

            return that;
        }

        /* Override Methods */

        protected override int GetSpecificByteLength() {
            var len = 0;
            // Contributes no bytes, so the serialized size equals the base part.
            return len;
        }

        /// <summary>
        /// Reads nothing, so any bytes after the base part stay unread in the stream.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
        }

        /* ICloneable Methods */

        public override object Clone() {
            return CloneSpecific();
        }
    }
    
    /// <summary>
    /// Descriptor for <see cref="TelbezoMulticastGroupListUnknown"/>
    /// </summary>
    internal sealed class TelbezoMulticastGroupListUnknownDescriptor : StructureDescriptor<TelbezoMulticastGroupListUnknown> {
        /* IEnumDescriptor Overrides */

        public override string ShortName {
            get { return "TelbezoMulticastGroupListUnknown"; }
        }

        public override string LongName {
            get { return "Telbezo Multicast Group List Unknown"; }
        }

        public override string Description {
            get { return "Parameters for a list of unknown multicast group labels"; }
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
            // An empty array, because the class has no fields of its own to describe.
            return new IFieldDescriptor[] {
            };
        }
    }
}
