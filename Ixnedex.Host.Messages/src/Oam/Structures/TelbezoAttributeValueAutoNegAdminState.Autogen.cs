/*
 * Models an OAM attribute value locked to the AutoNegAdminState leaf, with one optional 32-bit
 * State after the inherited fields. Whether State is present comes from HasState, which reads the
 * inherited widthCache. Pack, GetSpecificByteLength and UnpackClassifiedFields all consult that
 * same test, so the bytes written, the length reported and the bytes read stay in agreement.
 * Unpacking keeps whatever follows State as unparsed bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO attribute value whose leaf is fixed to AutoNegAdminState, carrying one optional 4-byte
    /// State field after the base fields.
    /// </summary>
    public class TelbezoAttributeValueAutoNegAdminState : TelbezoAttributeValueBase, IEquatable<TelbezoAttributeValueAutoNegAdminState>
    {
        private TelbezoEnabledState state;
        
        /// <summary>
        /// The constructor leaves State at its enum default and fixes the leaf before any caller
        /// can touch it.
        /// </summary>
        public TelbezoAttributeValueAutoNegAdminState()
            : base()
        {
            this.state = default(TelbezoEnabledState);
            
            // Assigns through base.Leaf because the override below only validates and never
            // stores. Setting this.Leaf here would leave the leaf unset.
            base.Leaf = VarLeafAttribute.AutoNegAdminState;
        }

        public TelbezoAttributeValueAutoNegAdminState(TelbezoEnabledState state)
            : this()
        {
            this.State = state;
        }

        public TelbezoEnabledState State
        {
            get
            {
                return this.state;
            }
            set
            {
                // PropertyChanged is raised only when the value really changes, so assigning the
                // same State twice notifies once.
                if (value != this.State)
                {
                    this.state = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("State"));
                }
            }
        }

        private bool stateHasValueImplementation()
        {
            // Presence hinges on the inherited widthCache. For example, 127 gives true and 128
            // gives false.
            return widthCache < 128;
        }
        
        public bool HasState { get { return stateHasValueImplementation(); } }
   
        /// <summary>
        /// The OAM attribute leaf. Value should be AutoNegAdminState.
        /// </summary>
        public override VarLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Accepts only AutoNegAdminState and then does nothing, because the constructor
                // already stored it; any other value throws.
                if(value != VarLeafAttribute.AutoNegAdminState)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AutoNegAdminState");
                }
            }
        }

        public bool Equals(TelbezoAttributeValueAutoNegAdminState other)
        {
            if((object)other == null) { return false; }

            // HasState is compared as well, so two objects with equal State but different presence
            // are not equal.
            return base.Equals(other) && State.Equals(other.State) && HasState == other.HasState;
        }

        public override bool Equals(TelbezoAttributeValueBase other)
        {
            return (other is TelbezoAttributeValueAutoNegAdminState) && Equals((TelbezoAttributeValueAutoNegAdminState)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Written as four bytes only when present; this must match the 4 counted in
            // GetSpecificByteLength.
            if(HasState) { writer.Write((UInt32)(State)); }
        }

        public TelbezoAttributeValueAutoNegAdminState CloneSpecific()
        {
            // The new instance already carries the AutoNegAdminState leaf from its constructor;
            // only State is assigned afterwards.
            TelbezoAttributeValueAutoNegAdminState result = new TelbezoAttributeValueAutoNegAdminState();

            result.State = this.State;

            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Gives 4 when State is present and 0 otherwise.
            if(HasState) { length += 4; }
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            if(stateHasValueImplementation())
            {
                // Any read failure, such as a short stream, is rethrown as MessageUnpackException
                // naming State.
                try { State = (TelbezoEnabledState)reader.ReadUInt32(); }
                catch(Exception) { throw new MessageUnpackException("State"); }
            }

            // Everything after State is captured, which needs a stream whose Length and Position
            // can be read.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
