/*
 * Holds a bounded list of multicast labels, each a TelbezoMulticastDaVid, on top of a group-list
 * base that stores the label type. The label type is fixed at IdDaVid: the constructor sets it and
 * the overriding setter rejects any other value. Pack writes the base part and then each label in
 * list order with no count. GetSpecificByteLength sums the label sizes, and UnpackClassifiedFields
 * reads labels until the stream ends, so every byte left in the reader's stream is taken as label
 * data. The descriptor class exposes Labels as the structure's only field and reports no length
 * field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Specifies a list of multicast labels that are userID, MAC Da and VID.
    /// </summary>
    public sealed class TelbezoMulticastGroupListDaVid : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDaVid> {
        /// <summary>
        /// Backing list for Labels. After construction it is replaced only through the Labels
        /// setter, which keeps its minimum and maximum entry bounds unchanged.
        /// </summary>
        private BoundedList<TelbezoMulticastDaVid> labels;
        
        /// <summary>
        /// Initializes a new instance of the TelbezoMulticastGroupListDaVid class.
        /// </summary>
        public TelbezoMulticastGroupListDaVid() {
            // This list must exist before anything assigns Labels, because the setter compares the
            // new list's bounds against this one.
            labels = new BoundedList<TelbezoMulticastDaVid>();

            // Goes through the overriding setter below, which accepts only IdDaVid and stores the
            // value in the base class.
            LblType = TelbezoMulticastLabelType.IdDaVid;
        }

        /// <summary>
        /// Initializes a new instance of the TelbezoMulticastGroupListDaVid class.
        /// </summary>
        /// <param name="labels"></param>
        public TelbezoMulticastGroupListDaVid(IEnumerable<TelbezoMulticastDaVid> labels)
            : this() {
            // Runs after the parameterless constructor, so the labels are appended to the new
            // empty list and LblType is already IdDaVid.
            Labels.AddRange(labels);
        }

        /* Public Properties */

        public BoundedList<TelbezoMulticastDaVid> Labels {
            get { return labels; }
            // A replacement list must be non-null and have the same MinimumEntries and
            // MaximumEntries as the current list. CloneSpecific depends on Labels.Clone() keeping
            // those bounds.
            set {
                if(value == null) {
                    throw new ArgumentNullException();
                }

                if(value.MinimumEntries != labels.MinimumEntries ||
                    value.MaximumEntries != labels.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                // Stores the caller's list by reference, so later changes the caller makes to that
                // list show up in this instance.
                labels = value;
            }
        }

        public override TelbezoMulticastLabelType LblType {
            get { return base.LblType; }
            set {
                // This setter checks the value and then stores it in the base class, which is
                // where the value read back comes from.
                if(value != TelbezoMulticastLabelType.IdDaVid) {
                    // Any other value, for example IdDa, throws, so the label type of this class
                    // cannot change after construction.
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaVid");
                }

                base.LblType = value;
            }
        }

        /* IEquatable Methods */

        public bool Equals(TelbezoMulticastGroupListDaVid other) {
            if(other == null) {
                return false;
            }

            // Two lists are equal only when the base fields match and the labels match entry by
            // entry through EntriesEqual.
            return base.Equals(other) &&
                Labels.EntriesEqual(other.Labels);
        }

        /* Overridden Methods */

        public override bool Equals(TelbezoMulticastGroupListBase other) {
            // The class is sealed, so the IsAssignableFrom check passes only for this exact type.
            // Any other group-list subclass gives false instead of a failed cast.
            return other != null &&
                typeof(TelbezoMulticastGroupListDaVid).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoMulticastGroupListDaVid)other);
        }

        public override void Pack(BinaryWriter writer) {
            // Base fields go first and the labels follow. No label count is written, so the reader
            // infers the count from where the stream ends.
            base.Pack(writer);

            for(var i = 0; i < Labels.Count; i++) {
                Labels[i].Pack(writer);
            }
        }

        /* Methods */

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        /// <returns></returns>
        public TelbezoMulticastGroupListDaVid CloneSpecific() {
            // The new instance gets LblType IdDaVid and an empty list from its constructor. Only
            // the labels are then copied over.
            var that = new TelbezoMulticastGroupListDaVid();

            that.Labels = Labels.Clone();

            return that;
        }

        /* Override Methods */

        protected override int GetSpecificByteLength() {
            // Adds each label's own GetByteLength. An empty list gives 0, so the total length is
            // then the base part alone.
            var len = 0;
            for(var i = 0; i < Labels.Count; i++) {
                len += Labels[i].GetByteLength();
            }
            return len;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader) {
            // Clearing first means unpacking into an existing instance replaces its labels instead
            // of appending to them.
            Labels.Clear();

            // Reads one label for each pass until the stream position reaches the stream length.
            // An exhausted stream leaves the list empty.
            while(reader.BaseStream.Position < reader.BaseStream.Length) {
                var aucLabel = new TelbezoMulticastDaVid();

                aucLabel.Unpack(reader);

                Labels.Add(aucLabel);
            }
        }
        
        /* ICloneable Methods */

        public override object Clone() {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Descriptor for <see cref="TelbezoMulticastGroupListDaVid"/>
    /// </summary>
    internal sealed class TelbezoMulticastGroupListDaVidDescriptor : StructureDescriptor<TelbezoMulticastGroupListDaVid> {
        /* IEnumDescriptor Overrides */

        public override string ShortName {
            get { return "TelbezoMulticastGroupListDaVid"; }
        }

        public override string LongName {
            get { return "Telbezo Multicast Group List Da Vid"; }
        }

        public override string Description {
            get { return "Holds a list of TELBEZO multicast labels that are user ID, MAC DA and VID"; }
        }

        public override ICategory Category {
            get { return Categories.Telbezo; }
        }

        /* IStructureDescriptor Overrides */

        public override ILengthFieldInfo LengthFieldInfo {
            get {
                // Null means this structure declares no length field to the framework.
                return null;
            }
        }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new LabelsFieldDescriptor(),
            };
        }

        /* Nested Classes */

        /// <summary>
        /// Labels Field Descriptor
        /// </summary>
        private class LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDaVid>> {
            public override string ShortName {
                get { return "Labels"; }
            }

            public override string LongName {
                get { return "Labels"; }
            }

            public override string Description {
                get { return "TELBEZO multicast labels"; }
            }

            public override IListFieldInfo GetListInfo() {
                // Passes null for all four list settings.
                return new ListFieldInfo<TelbezoMulticastDaVid>(null, null, null, null);
            }

            public override BoundedList<TelbezoMulticastDaVid> GetValue(object parent) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // The parent must be a TelbezoMulticastGroupListDaVid. A null parent throws
                // ArgumentNullException and any other type throws ArgumentException.
                if(parent != null &&
                    typeof(TelbezoMulticastGroupListDaVid).IsAssignableFrom(parent.GetType())) {
                    // Returns the live list, not a copy, so changes made through it change the
                    // parent.
                    return ((TelbezoMulticastGroupListDaVid)parent).Labels;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<TelbezoMulticastDaVid> value) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Assigns through the Labels property, so its null check and bounds check still
                // apply to the value.
                if(parent != null &&
                    typeof(TelbezoMulticastGroupListDaVid).IsAssignableFrom(parent.GetType())) {
                    ((TelbezoMulticastGroupListDaVid)parent).Labels = value;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
