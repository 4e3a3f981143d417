namespace Ixnedex.Host.Messages.Oam.Structures {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Oam;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    ///     Beltara Vendor Extended Set Response
    /// </summary>
    public class BeltaraVendorExtendedSetResponse : BeltaraVendorExtendedBase,
        IEquatable<BeltaraVendorExtendedSetResponse> {
        /// <summary>
        ///     Vars field
        /// </summary>
        private BoundedList<BeltaraEmptyVarContainerBase> vars;

        /// <summary>
        ///     Beltara Vendor Extended Set Response
        /// </summary>
        public BeltaraVendorExtendedSetResponse() {
            // The list starts empty; its entry bounds come from the BoundedList default, and the
            // Vars setter then requires every replacement list to keep those same bounds.
            vars = new BoundedList<BeltaraEmptyVarContainerBase>();
            // The base property is set directly because this class's own Op setter stores nothing
            // and only rejects other codes.
            base.Op = BeltaraOpCode.SetResponse;
        }

        /// <summary>
        ///     Beltara Vendor Extended Set Response
        /// </summary>
        public BeltaraVendorExtendedSetResponse(IEnumerable<BeltaraEmptyVarContainerBase> vars)
            : this() {
            // Entries are appended after the parameterless constructor has created the list and
            // fixed the opcode, so the list bounds apply to them.
            Vars.AddRange(vars);
        }

        /// <summary>
        ///     Beltara Vendor Extended Set Response
        /// </summary>
        public BeltaraVendorExtendedSetResponse(params BeltaraEmptyVarContainerBase[] vars)
            : this() {
            // Same as the enumerable overload; passing no arguments leaves Vars empty.
            Vars.AddRange(vars);
        }

        /// <summary>
        ///     Gets or sets Vars
        /// </summary>
        public BoundedList<BeltaraEmptyVarContainerBase> Vars {
            get { return vars; }
            set {
                // Assigning the list already held is a no-op and raises no change notification.
                if (value == Vars) return;
                if (value == null) throw new ArgumentNullException();
                // Bounds must match so a replacement cannot loosen or tighten the limits the
                // unpacker and packer rely on.
                if (value.MinimumEntries != vars.MinimumEntries || value.MaximumEntries != vars.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vars = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
            }
        }

        /// <summary>
        ///     Gets or sets Op
        /// </summary>
        public override BeltaraOpCode Op {
            get { return base.Op; }
            set {
                // A matching value is accepted silently and stores nothing; any other opcode
                // throws, so the type and opcode cannot disagree.
                if (value != BeltaraOpCode.SetResponse)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetResponse");
            }
        }

        /// <summary>
        ///     Returns true when the specified BeltaraVendorExtendedSetResponse is equal to the current BeltaraVendorExtendedSetResponse
        /// </summary>
        /// <param name="other">The BeltaraVendorExtendedSetResponse to compare to the current BeltaraVendorExtendedSetResponse</param>
        /// <returns>True when the specified BeltaraVendorExtendedSetResponse is equal to the current BeltaraVendorExtendedSetResponse</returns>
        public bool Equals(BeltaraVendorExtendedSetResponse other) {
            if ((object) other == null) return false;
            // List equality is entry by entry via EntriesEqual, so two responses with the same
            // containers in a different order are not equal.
            return (base.Equals(other)) && (Vars.EntriesEqual(other.Vars));
        }

        /// <summary>
        ///     Returns true when the specified BeltaraVendorExtendedBase is equal to the current BeltaraVendorExtendedSetResponse
        /// </summary>
        /// <param name="other">The BeltaraVendorExtendedBase to compare to the current BeltaraVendorExtendedSetResponse</param>
        /// <returns>True when the specified BeltaraVendorExtendedBase is equal to the current BeltaraVendorExtendedSetResponse</returns>
        public override bool Equals(BeltaraVendorExtendedBase other) {
            // A subclass instance passes this check, so the comparison runs through the typed
            // Equals.
            return (other != null) && (typeof (BeltaraVendorExtendedSetResponse).IsAssignableFrom(other.GetType())) &&
                   Equals((BeltaraVendorExtendedSetResponse) other);
        }

        /// <summary>
        ///     Pack BeltaraVendorExtendedSetResponse using the specified BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to use for packing</param>
        public override void Pack(System.IO.BinaryWriter writer) {
            // Base header fields are written first, then every container in list order with no
            // count prefix; the reader learns the count only from where the stream ends.
            base.Pack(writer);
            for (int indexvars = 0; indexvars < Vars.Count; indexvars++) {
                Vars[indexvars].Pack(writer);
            }
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraVendorExtendedSetResponse
        /// </summary>
        /// <returns>Clone of the current BeltaraVendorExtendedSetResponse</returns>
        public BeltaraVendorExtendedSetResponse CloneSpecific() {
            BeltaraVendorExtendedSetResponse clone = new BeltaraVendorExtendedSetResponse();
            // Only Vars is copied; the opcode comes from the new instance's constructor, and the
            // cloned list keeps the bounds the setter checks.
            clone.Vars = Vars.Clone();
            return clone;
        }

        /// <summary>
        ///     Gets byte length of BeltaraVendorExtendedSetResponse fields when packed
        /// </summary>
        /// <returns>byte length of BeltaraVendorExtendedSetResponse fields</returns>
        protected override int GetSpecificByteLength() {
            // Sum of each container's own packed length; an empty list contributes 0 bytes beyond
            // the base fields.
            int length = 0;
            for (int indexvars = 0; indexvars < Vars.Count; indexvars++) {
                length += Vars[indexvars].GetByteLength();
            }
            return length;
        }

        /// <summary>
        ///     Unpack BeltaraVendorExtendedSetResponse from the specified BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to use for unpacking</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader) {
            try {
                // Clearing first means a reused instance never keeps containers from an earlier
                // unpack.
                Vars.Clear();
                // There is no count on the wire, so containers are read until the stream ends; any
                // bytes after this structure would be read as more containers.
                while ((reader.BaseStream.Position < reader.BaseStream.Length)) {
                    BeltaraEmptyVarContainerBase var = BeltaraEmptyVarContainerBase.StaticUnpack(reader);
                    Vars.Add(var);
                }
            } catch (MessageUnpackException e) {
                // The failure is rewrapped with "Vars" so the reported path names this field ahead
                // of the inner failure path.
                throw new MessageUnpackException("Vars", e.FailurePath);
            }
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraVendorExtendedSetResponse
        /// </summary>
        /// <returns>Clone of the current BeltaraVendorExtendedSetResponse</returns>
        public override object Clone() {
            // Returns the same deep copy as CloneSpecific, typed as object for the framework.
            return CloneSpecific();
        }
    }
}
