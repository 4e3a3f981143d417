/*
 * Models an action value whose classifier is fixed to AutoAdminControl and whose only own field is
 * an optional enabled state, plus descriptors that expose that field by name. The base type packs
 * the common part and then calls the overrides here. GetSpecificByteLength and Pack add four bytes
 * for State, and UnpackClassifiedFields reads them back, each only when HasState is true. Bytes
 * left in the stream after State are kept as unparsed bytes. The field descriptor reads and writes
 * State through the property, so change notifications fire the same way as for direct callers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
    public class TelbezoActionValueAutoAdminControl : TelbezoActionValueBase, IEquatable<TelbezoActionValueAutoAdminControl> {
        private TelbezoEnabledState state;

        public TelbezoActionValueAutoAdminControl() {
            // Starts disabled. The base Leaf setter is called directly because the override below
            // ignores the value it is given.
            this.state = TelbezoEnabledState.Disabled;

            base.Leaf = VarLeafAction.AutoAdminControl;
        }

        public TelbezoActionValueAutoAdminControl(TelbezoEnabledState state)
            : this() {
            this.State = state;
        }

        public TelbezoEnabledState State {
            get { return this.state; }
            set {
                // Skipping equal values means a no-op assignment raises no PropertyChanged event.
                if(value == this.State) return;
                this.state = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }

        public bool HasState {
            // HasState is derived from the inherited widthCache rather than stored here. Pack,
            // GetSpecificByteLength and UnpackClassifiedFields all test it, so the four State
            // bytes appear on the wire, in the length and in the read only when it holds.
            get { return this.widthCache < 128; }
        }

        public override VarLeafAction Leaf {
            get { return base.Leaf; }
            set {
                // Assigning AutoAdminControl is accepted and does nothing, while any other value
                // throws, so the classifier cannot drift from this type.
                if(value != VarLeafAction.AutoAdminControl) {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AutoAdminControl");
                }
            }
        }

        public bool Equals(TelbezoActionValueAutoAdminControl other) {
            if(object.ReferenceEquals(other, null)) return false;
            return base.Equals(other)
                && this.State.Equals(other.State)
                && this.HasState == other.HasState
                ;
        }

        public override bool Equals(TelbezoActionValueBase other) {
            // IsAssignableFrom lets a subclass instance compare equal through the base-typed
            // overload; other action value types give false.
            return !object.ReferenceEquals(other, null) && typeof(TelbezoActionValueAutoAdminControl).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoActionValueAutoAdminControl)other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            // State goes out as a four-byte unsigned integer after the common fields.
            if(this.HasState) writer.Write((uint)this.State);
        }

        public TelbezoActionValueAutoAdminControl CloneSpecific() {
            // Only State is copied, because the new instance's constructor already sets Leaf.
            TelbezoActionValueAutoAdminControl result = new TelbezoActionValueAutoAdminControl();
            result.State = this.State;
            return result;
        }

        protected override int GetSpecificByteLength() {
            int result = 0;
            if(this.HasState) result += 4;
            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try { if(this.HasState) this.State = (TelbezoEnabledState)reader.ReadUInt32(); } catch(Exception) { throw new MessageUnpackException("State"); }
            // Everything from the current position to the end of the stream is captured. For
            // example, a 20-byte stream read up to position 12 leaves 8 unparsed bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone() {
            return this.CloneSpecific();
        }
    }

    internal class TelbezoActionValueAutoAdminControlDescriptor : StructureDescriptor<TelbezoActionValueAutoAdminControl> {
        public TelbezoActionValueAutoAdminControlDescriptor()
            : base("TelbezoActionValueAutoAdminControl", "TELBEZO Action Value Auto Admin Control", "", Categories.Misc) 
        {}

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] { 
                new TelbezoActionValueAutoAdminControl_StateFieldDescriptor()
            };
        }
    }

    internal class TelbezoActionValueAutoAdminControl_StateFieldDescriptor : FieldDescriptor<TelbezoEnabledState, TelbezoActionValueAutoAdminControl> {
        public TelbezoActionValueAutoAdminControl_StateFieldDescriptor()
            : base("State", "State", "") { }

        public override TelbezoEnabledState GetValue(TelbezoActionValueAutoAdminControl parent) {
            return parent.State;
        }

        public override void SetValue(TelbezoActionValueAutoAdminControl parent, TelbezoEnabledState value) {
            parent.State = value;
        }

        /// <summary>
        /// Lets the descriptor report State as absent when HasState is false.
        /// </summary>
        public override bool GetHasValue(TelbezoActionValueAutoAdminControl parent) {
            return parent.HasState;
        }
    }
}
