namespace Ixnedex.Host.Messages.Oam.Structures {
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Oam;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    ///     Beltara Empty Var Container Name Binding
    /// </summary>
    public class BeltaraEmptyVarContainerNameBinding : BeltaraEmptyVarContainerBase,
        IEquatable<BeltaraEmptyVarContainerNameBinding> {
        /// <summary>
        ///     Object Context field
        /// </summary>
        private BeltaraObjectContextBase objectContext;

        /// <summary>
        ///     Beltara Empty Var Container Name Binding
        /// </summary>
        public BeltaraEmptyVarContainerNameBinding() {
            // A placeholder context object is used so ObjectContext is never null.
            objectContext = new TekObjectContextUnknown();
            // The base property is set directly because this class's own Branch setter stores
            // nothing.
            base.Branch = BeltaraBranch.NameBinding;
        }

        /// <summary>
        ///     Beltara Empty Var Container Name Binding
        /// </summary>
        public BeltaraEmptyVarContainerNameBinding(BeltaraObjectContextBase objectContext)
            : this() {
            // Goes through the property, so a null argument throws ArgumentNullException.
            ObjectContext = objectContext;
        }

        /// <summary>
        ///     Gets or sets Object Context
        /// </summary>
        public BeltaraObjectContextBase ObjectContext {
            get { return objectContext; }
            set {
                // Reassigning the same object is a no-op and raises no change notification.
                if (value == ObjectContext) return;
                if (value == null) throw new ArgumentNullException();
                objectContext = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ObjectContext"));
            }
        }

        /// <summary>
        ///     Gets or sets Branch
        /// </summary>
        public override BeltaraBranch Branch {
            get { return base.Branch; }
            set {
                // Setting NameBinding again is accepted silently; any other branch throws.
                if (value != BeltaraBranch.NameBinding)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from NameBinding");
            }
        }

        /// <summary>
        ///     Returns true when the specified BeltaraEmptyVarContainerNameBinding is equal to the current BeltaraEmptyVarContainerNameBinding
        /// </summary>
        /// <param name="other">The BeltaraEmptyVarContainerNameBinding to compare to the current BeltaraEmptyVarContainerNameBinding</param>
        /// <returns>True when the specified BeltaraEmptyVarContainerNameBinding is equal to the current BeltaraEmptyVarContainerNameBinding</returns>
        public bool Equals(BeltaraEmptyVarContainerNameBinding other) {
            if ((object) other == null) return false;
            // ObjectContext cannot be null here because the constructor and setter never allow it.
            return (base.Equals(other)) && (ObjectContext.Equals(other.ObjectContext));
        }

        /// <summary>
        ///     Returns true when the specified BeltaraEmptyVarContainerBase is equal to the current BeltaraEmptyVarContainerNameBinding
        /// </summary>
        /// <param name="other">The BeltaraEmptyVarContainerBase to compare to the current BeltaraEmptyVarContainerNameBinding</param>
        /// <returns>True when the specified BeltaraEmptyVarContainerBase is equal to the current BeltaraEmptyVarContainerNameBinding</returns>
        public override bool Equals(BeltaraEmptyVarContainerBase other) {
            // A subclass instance passes this check, so the comparison runs through the typed
            // Equals.
            return (other != null) && (typeof (BeltaraEmptyVarContainerNameBinding).IsAssignableFrom(other.GetType())) &&
                   Equals((BeltaraEmptyVarContainerNameBinding) other);
        }

        /// <summary>
        ///     Pack BeltaraEmptyVarContainerNameBinding using the specified BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to use for packing</param>
        public override void Pack(System.IO.BinaryWriter writer) {
            // The base fields go first, then the object context, matching the unpack order.
            base.Pack(writer);
            ObjectContext.Pack(writer);
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraEmptyVarContainerNameBinding
        /// </summary>
        /// <returns>Clone of the current BeltaraEmptyVarContainerNameBinding</returns>
        public BeltaraEmptyVarContainerNameBinding CloneSpecific() {
            BeltaraEmptyVarContainerNameBinding clone = new BeltaraEmptyVarContainerNameBinding();
            // The context is deep cloned, so the copy does not share it with the original.
            clone.ObjectContext = (BeltaraObjectContextBase) ObjectContext.Clone();
            return clone;
        }

        /// <summary>
        ///     Gets byte length of BeltaraEmptyVarContainerNameBinding fields when packed
        /// </summary>
        /// <returns>byte length of BeltaraEmptyVarContainerNameBinding fields</returns>
        protected override int GetSpecificByteLength() {
            int length = 0;
            // The packed length is just the context's own length.
            length += ObjectContext.GetByteLength();
            return length;
        }

        /// <summary>
        ///     Unpack BeltaraEmptyVarContainerNameBinding from the specified BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to use for unpacking</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader) {
            try {
                // The context reads its own type and length from the stream.
                ObjectContext = BeltaraObjectContextBase.StaticUnpack(reader);
            } catch (MessageUnpackException e) {
                // The failure is rewrapped with "ObjectContext" so the reported path names this
                // field.
                throw new MessageUnpackException("ObjectContext", e.FailurePath);
            }
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraEmptyVarContainerNameBinding
        /// </summary>
        /// <returns>Clone of the current BeltaraEmptyVarContainerNameBinding</returns>
        public override object Clone() {
            // Returns the same deep copy as CloneSpecific, typed as object for the framework.
            return CloneSpecific();
        }
    }
}
