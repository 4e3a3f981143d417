namespace Ixnedex.Host.Messages.Oam.Structures {
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Oam;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    ///     Beltara Var Container Action
    /// </summary>
    public class BeltaraVarContainerAction : BeltaraVarContainerBase, IEquatable<BeltaraVarContainerAction> {
        /// <summary>
        ///     Action field
        /// </summary>
        private BeltaraActionValueBase action;

        /// <summary>
        ///     Beltara Var Container Action
        /// </summary>
        public BeltaraVarContainerAction() {
            // A placeholder action object is used so Action is never null, even before unpacking
            // or assignment.
            action = new TekActionValueUnknown();
            // The base property is set directly because this class's own Branch setter stores
            // nothing.
            base.Branch = BeltaraBranch.Action;
        }

        /// <summary>
        ///     Beltara Var Container Action
        /// </summary>
        public BeltaraVarContainerAction(BeltaraActionValueBase action)
            : this() {
            // Goes through the property, so a null argument throws ArgumentNullException.
            Action = action;
        }

        /// <summary>
        ///     Gets or sets Action
        /// </summary>
        public BeltaraActionValueBase Action {
            get { return action; }
            set {
                // Reassigning the same instance is a no-op; the check is by reference unless the
                // action type overloads ==.
                if (value == Action) return;
                if (value == null) throw new ArgumentNullException();
                action = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Action"));
            }
        }

        /// <summary>
        ///     Gets or sets Branch
        /// </summary>
        public override BeltaraBranch Branch {
            get { return base.Branch; }
            set {
                // Setting Action again is accepted silently; any other branch throws, keeping the
                // type and branch in step.
                if (value != BeltaraBranch.Action)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Action");
            }
        }

        /// <summary>
        ///     Returns true when the specified BeltaraVarContainerAction is equal to the current BeltaraVarContainerAction
        /// </summary>
        /// <param name="other">The BeltaraVarContainerAction to compare to the current BeltaraVarContainerAction</param>
        /// <returns>True when the specified BeltaraVarContainerAction is equal to the current BeltaraVarContainerAction</returns>
        public bool Equals(BeltaraVarContainerAction other) {
            if ((object) other == null) return false;
            // Action cannot be null here because the constructor and setter never allow it.
            return (base.Equals(other)) && (Action.Equals(other.Action));
        }

        /// <summary>
        ///     Returns true when the specified BeltaraVarContainerBase is equal to the current BeltaraVarContainerAction
        /// </summary>
        /// <param name="other">The BeltaraVarContainerBase to compare to the current BeltaraVarContainerAction</param>
        /// <returns>True when the specified BeltaraVarContainerBase is equal to the current BeltaraVarContainerAction</returns>
        public override bool Equals(BeltaraVarContainerBase other) {
            // A subclass instance passes this check, so the comparison runs through the typed
            // Equals.
            return (other != null) && (typeof (BeltaraVarContainerAction).IsAssignableFrom(other.GetType())) &&
                   Equals((BeltaraVarContainerAction) other);
        }

        /// <summary>
        ///     Pack BeltaraVarContainerAction using the specified BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to use for packing</param>
        public override void Pack(System.IO.BinaryWriter writer) {
            // The base fields go first, then the action; the unpacker reads them in the same
            // order.
            base.Pack(writer);
            Action.Pack(writer);
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraVarContainerAction
        /// </summary>
        /// <returns>Clone of the current BeltaraVarContainerAction</returns>
        public BeltaraVarContainerAction CloneSpecific() {
            BeltaraVarContainerAction clone = new BeltaraVarContainerAction();
            // The action is deep cloned, so the copy does not share it with the original.
            clone.Action = (BeltaraActionValueBase) Action.Clone();
            return clone;
        }

        /// <summary>
        ///     Gets byte length of BeltaraVarContainerAction fields when packed
        /// </summary>
        /// <returns>byte length of BeltaraVarContainerAction fields</returns>
        protected override int GetSpecificByteLength() {
            int length = 0;
            // The packed length is just the action's own length; this container adds no bytes of
            // its own beyond the base.
            length += Action.GetByteLength();
            return length;
        }

        /// <summary>
        ///     Unpack BeltaraVarContainerAction from the specified BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to use for unpacking</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader) {
            try {
                // The action value reads its own type and length from the stream.
                Action = BeltaraActionValueBase.StaticUnpack(reader);
            } catch (MessageUnpackException e) {
                // The failure is rewrapped with "Action" so the reported path names this field
                // ahead of the inner failure path.
                throw new MessageUnpackException("Action", e.FailurePath);
            }
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraVarContainerAction
        /// </summary>
        /// <returns>Clone of the current BeltaraVarContainerAction</returns>
        public override object Clone() {
            // Returns the same deep copy as CloneSpecific, typed as object for the framework.
            return CloneSpecific();
        }
    }
}
