using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Variable descriptor whose branch is fixed to Action, followed by a 2-byte action leaf.
    /// </summary>
    public class BeltaraVarDescriptorAction : BeltaraVarDescriptorBase, IEquatable<BeltaraVarDescriptorAction>
    {

        private BeltaraLeafAction leaf;

        /// <summary>
        /// Creates and initializes a new instance of the class
        /// </summary>
        public BeltaraVarDescriptorAction()
        {

            this.leaf = default(BeltaraLeafAction);

            // base.Branch is set directly, because the override below rejects values other than
            // Action.
            base.Branch = BeltaraBranch.Action;
        }

        /// <summary>
        /// Creates a new instance and initializes its fields
        /// </summary>
        public BeltaraVarDescriptorAction(BeltaraLeafAction leaf)
            : this()
        {
            Leaf = leaf;
        }

        public BeltaraLeafAction Leaf
        {
            get { return this.leaf; }
            set
            {
                if (value == Leaf)
                {
                    return;
                }

                this.leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        /// <summary>
        /// The classifier value used to denote the type of this BeltaraVarDescriptorAction
        /// </summary>
        public override BeltaraBranch Branch
        {
            get { return base.Branch; }
            set
            {
                // Assigning Action is accepted and does nothing. Any other value throws.
                if (value != BeltaraBranch.Action)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Action");
                }
            }
        }

        /// <summary>
        /// Check for equality.
        /// </summary>
        public bool Equals(BeltaraVarDescriptorAction other)
        {
            if (ReferenceEquals(other, null)) return false;

            return (base.Equals(other) && Leaf.Equals(other.Leaf));
        }

        /// <summary>
        /// Check base class for equality. Overridden because type is not sealed.
        /// </summary>
        public override bool Equals(BeltaraVarDescriptorBase other)
        {
            // Only Action instances or subclasses can compare equal.
            return !ReferenceEquals(other, null) && typeof(BeltaraVarDescriptorAction).IsAssignableFrom(other.GetType()) && Equals((BeltaraVarDescriptorAction)other);
        }

        /// <summary>
        /// Pack for serialization
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The leaf is written as a ushort in BinaryWriter little-endian order and is read back
            // with ReadUInt16.
            writer.Write((ushort)Leaf);
        }

        /// <summary>
        /// Clones this instance
        /// </summary>
        /// <returns>Copy of this instance</returns>
        public BeltaraVarDescriptorAction CloneSpecific()
        {
            var copy = new BeltaraVarDescriptorAction();

            copy.Leaf = (BeltaraLeafAction)this.Leaf;
            return copy;
        }

        /// <summary>
        /// Returns the byte length of this message type fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int bytes = 0;
            // The leaf always takes 2 bytes. With the branch byte the total is 3.
            bytes += 2;

            return bytes;
        }
        /// <summary>
        /// unpack for serialization
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { Leaf = (BeltaraLeafAction)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Leaf"); }
        }

        /// <summary>
        /// Calls specific method for cloning this instance.
        /// </summary>
        /// <returns>Copy</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
