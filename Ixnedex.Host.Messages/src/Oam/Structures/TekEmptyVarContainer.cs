/*
 * Defines the unknown member of a union of empty variable containers keyed by a TekBranch value,
 * together with descriptors that expose its fields and the union's branch to the message
 * framework. TekEmptyVarContainerUnknown adds a 16-bit Leaf and a one-byte Error after the base
 * classifier fields. Pack writes them in that order, UnpackClassifiedFields reads them back in the
 * same order, and GetSpecificByteLength counts them, so all three must change together. The base
 * descriptor maps branch values to subtypes and names Branch as the classifier field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.CodeAnalysis;

using Utilities;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TekEmptyVarContainerNone

    /// <summary>
    /// A structure used to represent an unknown Empty Variable Container discriminated union value.
    /// </summary>
    public class TekEmptyVarContainerUnknown : TekEmptyVarContainerBase, IEquatable<TekEmptyVarContainerUnknown>
    {
        private UInt16 leaf;
        private OamErrorCode error;


        /// <summary>
        /// Branch is preset to TekBranch.End, so a caller that needs another branch value must
        /// assign it after construction.
        /// </summary>
        public TekEmptyVarContainerUnknown()
            : base()
        {
            leaf = default(UInt16);
            error = default(OamErrorCode);
            base.Branch = TekBranch.End;
        }

        /// <summary>
        /// Chaining to this() applies the Branch default first; the property setters then raise
        /// PropertyChanged only for arguments that differ from the defaults.
        /// </summary>
        public TekEmptyVarContainerUnknown(UInt16 leaf, OamErrorCode error)
            : this()
        {
            Leaf = leaf;
            Error = error;
        }

        public UInt16 Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            { 
                // Skipping equal values means repeated assignments stay silent: setting Leaf to 5
                // twice raises one Leaf change notification, not two.
                if (value == this.Leaf)
                {
                    return;
                }

                this.leaf = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
            }
        }

        public OamErrorCode Error
        {
            get
            {
                return this.error;
            }
            set
            { 
                if (value == this.Error)
                {
                    return;
                }

                this.error = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Error"));
            }
        }


        public bool Equals(TekEmptyVarContainerUnknown other)
        {
            if (other == null)
            {
                return false;
            }

            // The base comparison runs first, so two instances with equal Leaf and Error but
            // different base fields are not equal.
            return base.Equals((TekEmptyVarContainerBase)other) &&
                this.Leaf.Equals(other.Leaf) &&
                this.Error.Equals(other.Error);
        }

        /// <summary>
        /// IsAssignableFrom also accepts types derived from TekEmptyVarContainerUnknown; null or
        /// any other container subtype yields false without a cast.
        /// </summary>
        public override bool Equals(TekEmptyVarContainerBase other)
        {
            return other != null && 
                typeof(TekEmptyVarContainerUnknown).IsAssignableFrom(other.GetType()) && 
                this.Equals((TekEmptyVarContainerUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Base classifier field(s).
            base.Pack(writer);

            // Leaf takes two bytes and Error one, after whatever base.Pack wrote; this order must
            // match UnpackClassifiedFields.
            writer.Write((UInt16)this.Leaf);
            writer.Write((byte)this.Error);
        }

        /// <summary>
        /// Copies the branch, Leaf and Error from this instance.
        /// </summary>
        public TekEmptyVarContainerUnknown CloneSpecific()
        {
            // The default constructor sets Branch to End, so Branch is copied explicitly to keep
            // this instance's branch in the clone.
            TekEmptyVarContainerUnknown cloned = new TekEmptyVarContainerUnknown();

            cloned.Branch = this.Branch;
            cloned.Leaf = this.Leaf;
            cloned.Error = this.Error;

            return cloned;
        }

        protected override int GetSpecificByteLength()
        {
            int size = 0;

            // Two bytes for Leaf plus one for Error gives 3, matching what Pack writes after the
            // base fields.
            size += sizeof(UInt16); // Field: Leaf
            size += sizeof(byte); // Field: Error

            return size;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each read is wrapped separately so a failure names the field. For example, with one
            // byte left the Leaf read fails and reports "Leaf"; with two bytes left Leaf is read
            // and "Error" is reported. The original exception is not passed on.
            try
            {
                this.Leaf = (UInt16)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            try
            {
                this.Error = (OamErrorCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Error");
            }
        }

        /// <summary>
        /// Returns the same copy as CloneSpecific, typed as object to satisfy the base override.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    // Generated by FriendlyStructGen.rb
    internal class TekEmptyVarContainerUnknownDescriptor : MessageFramework.StructureDescriptor<TekEmptyVarContainerUnknown>
    {
        /// <summary>
        /// Registers the internal name, display name and Misc category under which the framework
        /// lists this structure.
        /// </summary>
        public TekEmptyVarContainerUnknownDescriptor()
            : base("TekEmptyVarContainerUnknown", "Tek Empty Var Container Unknown", "", Categories.Misc)
        {
        }
        public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
        {
            // Leaf precedes Error here, the same order the fields occupy in the packed bytes.
            return new MessageFramework.IFieldDescriptor[]
                {
                    new TekEmptyVarContainerUnknown_LeafFieldDescriptor(),
                    new TekEmptyVarContainerUnknown_ErrorFieldDescriptor(),
                };
        }
    }

    internal class TekEmptyVarContainerUnknown_LeafFieldDescriptor : MessageFramework.FieldDescriptor<UInt16, TekEmptyVarContainerUnknown>
    {
        public TekEmptyVarContainerUnknown_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        public override System.UInt16 GetValue(TekEmptyVarContainerUnknown parent)
        {
            return parent.Leaf;
        }
        public override void SetValue(TekEmptyVarContainerUnknown parent, System.UInt16 value)
        {
            parent.Leaf = value;
        }
    }

    internal class TekEmptyVarContainerUnknown_ErrorFieldDescriptor : MessageFramework.FieldDescriptor<OamErrorCode, TekEmptyVarContainerUnknown>
    {
        public TekEmptyVarContainerUnknown_ErrorFieldDescriptor()
            : base("Error", "Error", "")
        {
        }
        public override OamErrorCode GetValue(TekEmptyVarContainerUnknown parent)
        {
            return parent.Error;
        }
        public override void SetValue(TekEmptyVarContainerUnknown parent, OamErrorCode value)
        {
            parent.Error = value;
        }
    }

    #endregion
    
    #region TekEmptyVarContainerBase

    // Generated by FriendlyStructGen.rb
    internal class TekEmptyVarContainerBaseDescriptor : MessageFramework.ClassifiedStructureDescriptor<TekEmptyVarContainerBase, TekBranch>
    {
        /// <summary>
        /// No length-field info is supplied, and the Branch descriptor is passed as the field whose
        /// value selects the subtype.
        /// </summary>
        public TekEmptyVarContainerBaseDescriptor()
            : base("TekEmptyVarContainerBase", "Tek Empty Var Container Base", "", Categories.Misc, (MessageFramework.ILengthFieldInfo)null, new TekEmptyVarContainerBase_BranchFieldDescriptor())
        {
        }
        public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetCommonFields()
        {
            return new MessageFramework.IFieldDescriptor[]
                {
                    new TekEmptyVarContainerBase_BranchFieldDescriptor(),
                };
        }
        public override IEnumerable<MessageFramework.SubStructureDescriptor<TekBranch>> GetSubStructures()
        {
            // The unknown type is listed without a branch value, while each of the other four
            // entries is paired with one TekBranch member.
            return new MessageFramework.SubStructureDescriptor<TekBranch>[]
                {
                new MessageFramework.SubStructureDescriptor<TekBranch>(typeof (TekEmptyVarContainerUnknown)),
                new MessageFramework.SubStructureDescriptor<TekBranch>(typeof (BeltaraEmptyVarContainerEnd), TekBranch.End),
                new MessageFramework.SubStructureDescriptor<TekBranch>(typeof (BeltaraEmptyVarContainerNameBinding), TekBranch.NameBinding),
                new MessageFramework.SubStructureDescriptor<TekBranch>(typeof (BeltaraEmptyVarContainerAttribute), TekBranch.Attribute),
                new MessageFramework.SubStructureDescriptor<TekBranch>(typeof (TekEmptyVarContainerAction), TekBranch.Action),
                
                };
        }
    }
    internal class TekEmptyVarContainerBase_BranchFieldDescriptor : MessageFramework.FieldDescriptor<TekBranch, TekEmptyVarContainerBase>
    {
        /// <summary>
        /// Gets or sets Branch on any container subtype, since it is typed to the base class.
        /// </summary>
        public TekEmptyVarContainerBase_BranchFieldDescriptor()
            : base("Branch", "Branch", "")
        {
        }
        public override Ixnedex.Host.Messages.Oam.Structures.TekBranch GetValue(TekEmptyVarContainerBase parent)
        {
            return parent.Branch;
        }
        public override void SetValue(TekEmptyVarContainerBase parent, Ixnedex.Host.Messages.Oam.Structures.TekBranch value)
        {
            parent.Branch = value;
        }
    }

    #endregion
}
