/*
 * Reads and writes a descriptor element of the Action branch, which carries only a 2-byte leaf
 * after the fields packed by the base class. Its Branch is set to Action in the constructor and
 * cannot be changed afterwards. Pack, GetSpecificByteLength and UnpackClassifiedFields all agree
 * on the single ushort leaf, and equality adds only that leaf to the base comparison.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class VarDescriptorAction : VarDescriptorBase, IEquatable<VarDescriptorAction>
    {
        private VarLeafAction leaf;
        public VarLeafAction Leaf
        {
            get
            {
                return leaf;
            }
            set
            {
                if(value == Leaf)
                {
                    return;
                }
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        public override VarBranch Branch
        {
            get
            {
                return base.Branch;
            }
            // Only VarBranch.Action is accepted, and since base.Branch already holds it, nothing
            // is stored.
            set
            {
                if(value != VarBranch.Action)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Action");
                }
            }
        }

        public VarDescriptorAction()
        {
            leaf = default(VarLeafAction);
            // Written on base directly because the override only validates and never stores.
            base.Branch = VarBranch.Action;
        }

        public VarDescriptorAction(VarLeafAction leaf) : this()
        {
            Leaf = leaf;
        }

        public bool Equals(VarDescriptorAction other)
        {
            if((object)other == null)
            {
                return false;
            }
            return base.Equals(other)
                    && this.Leaf.Equals(other.Leaf);
        }

        public override bool Equals(VarDescriptorBase other)
        {
            // IsAssignableFrom lets subclasses compare; any other VarDescriptorBase yields false.
            if(object.ReferenceEquals(other, null) || !typeof(VarDescriptorAction).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((VarDescriptorAction)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Base fields come first, then the leaf as 2 bytes, matching the 2 counted by
            // GetSpecificByteLength.
            base.Pack(writer);
            writer.Write((ushort)Leaf);
        }

        /// <summary>
        /// Only Leaf is copied; the constructor already sets Branch to Action.
        /// </summary>
        public VarDescriptorAction CloneSpecific()
        {
            var m = new VarDescriptorAction();
            m.Leaf = Leaf;
            return m;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any read failure is reported as a MessageUnpackException naming Leaf.
                this.Leaf = (VarLeafAction)reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
