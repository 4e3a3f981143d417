using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Telbezo var descriptor unknown
    /// </summary>
    [Serializable()]
    public class TelbezoVarDescriptorUnknown : TelbezoVarDescriptorBase, IEquatable<TelbezoVarDescriptorUnknown>
    {
        UInt16 leaf;
    
        /// <summary>
        /// Initializes a new TelbezoVarDescriptorUnknown with the following defaults:
        ///     Branch: End
        /// </summary>
        public TelbezoVarDescriptorUnknown()
            : base()
        {
            leaf = 0;
            // The branch is set through base to End by default; this type stands for a descriptor
            // whose branch has no dedicated subtype.
            base.Branch = TelbezoBranch.End;
        }

        /// <summary>
        /// Initializes a new TelbezoVarDescriptorUnknown with the specified values
        /// </summary>
        /// <param name="leaf">The value to use for Leaf</param>
        public TelbezoVarDescriptorUnknown(UInt16 leaf)
                    : this()
        {
            Leaf = leaf;
        }

        /// <summary>
        /// Leaf
        /// </summary>
        public UInt16 Leaf {
            get {
                return leaf;
            }
            set {
                // Setting the same value raises no change notification.
                if (value == Leaf)
                {
                    return;
                }
    
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Test if two TelbezoVarDescriptorUnknowns are equal
        /// </summary>
        /// <param name="other">The TelbezoVarDescriptorUnknown to compare</param>
        /// <returns>True if the objects are equal</returns>
        public bool Equals(TelbezoVarDescriptorUnknown other)
        {
            if ((object)other == null)
            {
                return false;
            }
    
            // Base fields are compared first, so descriptors whose branch differs are unequal even
            // when the leaf matches.
            if (!base.Equals(other))
            {
                return false;
            }
    
            return Leaf.Equals(other.Leaf);
        }
    
        /// <summary>
        /// Test if two TelbezoVarDescriptorBases are equal
        /// </summary>
        /// <param name="other">The TelbezoVarDescriptorBase to compare</param>
        /// <returns>True if the objects are equal</returns>
        public override bool Equals(TelbezoVarDescriptorBase other)
        {
            // Only a TelbezoVarDescriptorUnknown or a subclass can be equal to this instance.
            if((object)other == null || !typeof(TelbezoVarDescriptorUnknown).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
    
            return Equals((TelbezoVarDescriptorUnknown)other);
        }
    
        /// <summary>
        /// Pack the structure into a sequence of bytes using the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            // BinaryWriter writes the UInt16 little-endian, so 0x0102 goes out as 02 01; the
            // reader below uses the same order.
            writer.Write(Leaf);
        }
    
        /// <summary>
        /// Create a copy-by-value of a TelbezoVarDescriptorUnknown object.
        /// </summary>
        /// <returns>A copy-by-value of a TelbezoVarDescriptorUnknown object</returns>
        public TelbezoVarDescriptorUnknown CloneSpecific()
        {
            TelbezoVarDescriptorUnknown copy = new TelbezoVarDescriptorUnknown();

            // The branch and the leaf are both copied from the source.
            copy.Branch = Branch;
            copy.Leaf = Leaf;

            return copy;
        }

        /// <summary>
        /// The length in bytes for classified fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;

            // Two bytes for the UInt16 leaf.
            length += 2;

            return length;
        }

        /// <summary>
        /// Unpack the classified fields
        /// </summary>
        /// <param name="reader">The BinaryReader used to read from the stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Leaf
            try {
                // A stream with fewer than two bytes left throws here, and the error is reported
                // as "Leaf".
                Leaf = reader.ReadUInt16();
            } catch(Exception) {
                throw new MessageUnpackException("Leaf");
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoVarDescriptorUnknownDescriptor : StructureDescriptor<TelbezoVarDescriptorUnknown>
    {
        public TelbezoVarDescriptorUnknownDescriptor()
            : base("TelbezoVarDescriptorUnknown",
                   "TELBEZO Var Descriptor Unknown",
                   "",
                   Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoVarDescriptorUnknown_LeafFieldDescriptor()
            };
        }
    }

    internal class TelbezoVarDescriptorUnknown_LeafFieldDescriptor : FieldDescriptor<UInt16, TelbezoVarDescriptorUnknown>
    {
        public TelbezoVarDescriptorUnknown_LeafFieldDescriptor()
            : base("Leaf",
                   "Leaf",
                   "")
        {
        }

        public override UInt16 GetValue(TelbezoVarDescriptorUnknown parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(TelbezoVarDescriptorUnknown parent, UInt16 value)
        {
            parent.Leaf = value;
        }
    }
}
