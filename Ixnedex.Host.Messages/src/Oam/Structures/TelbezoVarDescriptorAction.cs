#region File Name Header
//
// TelbezoVarDescriptorAction.cs
//
#endregion

#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion
                                   
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Message Structure: "TelbezoVarDescriptorAction"
    #region Class
    /// <summary>
    /// TELBEZO Var Descriptor Action
    /// </summary>
    public class TelbezoVarDescriptorAction : TelbezoVarDescriptorBase, IEquatable<TelbezoVarDescriptorAction>
    {
        #region Fields
        /// <summary>
        /// Two bytes on the wire, written as a UInt16.
        /// </summary>
        private VarLeafAction leaf;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoVarDescriptorAction() : base()
        {
            leaf = default(VarLeafAction);
            // Writes through base.Branch because the override below stores nothing.
            base.Branch = TelbezoBranch.Action;
        }

        /// <summary>
        /// Auxiliary constructor to initialize properties
        /// </summary>
        public TelbezoVarDescriptorAction(VarLeafAction leaf) : this()
        {
            Leaf = leaf;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The action leaf
        /// </summary>
        public VarLeafAction Leaf
        {
            [DebuggerStepThrough]
            get { return leaf; }
            
            [DebuggerStepThrough]
            set
            {
                // An equal value returns early without raising PropertyChanged.
                if (value == Leaf)
                    return;

                leaf = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Gets the branch, which is fixed to Action
        /// </summary>
        public override TelbezoBranch Branch
        {
            [DebuggerStepThrough]
            get { return base.Branch; }
            
            [DebuggerStepThrough]
            set
            {
                // Action is accepted without effect, which lets StaticUnpack and the descriptors
                // assign it. Any other branch throws.
                if(value != TelbezoBranch.Action)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Action");
            }
        }
        #endregion

        #region Methods

        #region IEquatable<TelbezoVarDescriptorAction> Members

        /// <summary>
        /// Determines whether the specified descriptor is equal to the current instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="TelbezoVarDescriptorAction"/> to compare against.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <i>other</i> is equal to the current instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TelbezoVarDescriptorAction other)
        {
            if(other == null)
                return false;

            // Both checks are needed: the base compares Branch and this adds Leaf.
            return (base.Equals(other) && 
                    Leaf.Equals(other.Leaf));
        }


		/// <inheritdoc/>
        public override bool Equals(TelbezoVarDescriptorBase other)
        {
            // Returns false, instead of throwing, for a descriptor of any other branch type.
            return other != null && typeof(TelbezoVarDescriptorAction).IsAssignableFrom(other.GetType()) && Equals((TelbezoVarDescriptorAction)other);
        }
        #endregion

        #region IPackable Methods
        /// <summary>
        /// Packs the TelbezoVarDescriptorAction class into the given Binary Writer stream.
        /// </summary>
        /// <param name="writer">The writer stream being packed to.</param>
        public override void Pack(BinaryWriter writer)
        {
			// Pack common fields
            base.Pack(writer);

            // The leaf is written in BinaryWriter's little-endian order; the unpack method reads
            // it back the same way.
            writer.Write((UInt16)Leaf);

        }
        #endregion

        /// <summary>
        /// Strongly typed clone
        /// </summary>
        /// <returns>A new TelbezoVarDescriptorAction object that is equivalent to this one</returns>
        public TelbezoVarDescriptorAction CloneSpecific()
        {
            TelbezoVarDescriptorAction target = new TelbezoVarDescriptorAction();
            // Branch is not copied because the constructor already fixes it to Action.
            target.Leaf = this.Leaf;
            return target;
        }

        #region AbstractMessageFrameworkStructure Methods
        /// <summary>
        /// Determines the length of the TelbezoVarDescriptorAction.
        /// </summary>
        /// <returns>The length in bytes of the TelbezoVarDescriptorAction.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            // Two bytes for the UInt16 leaf; with the branch byte, the total is 3.
            length = length + 2; // Leaf

            return length;
        }

        /// <summary>
        /// Unpacks the TelbezoVarDescriptorAction class from the given <see cref="BinaryReader"/> 
        /// </summary>
        /// <param name="reader">The reader from which to unpack the TelbezoVarDescriptorAction class.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			try
            {
                // A truncated stream is reported as a Leaf unpack failure.
                Leaf = (VarLeafAction)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }

        }
		#endregion
        #region ICloneable Members

        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns>A new copy of the current instance</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }
    #endregion

    #region Descriptor
    /// <summary>
    /// Descriptor for the TELBEZO Var Descriptor Action class/message
    /// </summary>
    internal class TelbezoVarDescriptorActionDescriptor : StructureDescriptor<TelbezoVarDescriptorAction>
    {
        #region Fields
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoVarDescriptorActionDescriptor() : base("TelbezoVarDescriptorAction", "TELBEZO Var Descriptor Action", "", Categories.Misc, null) { }
        #endregion

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Branch is left out because it is fixed by the type.
            return new IFieldDescriptor[]
            {
                new TelbezoVarDescriptorAction_LeafFieldDescriptor()
            };
        }
    }
    #endregion
    #region LEAF
    /// <summary>
    /// Descriptor for the Leaf field
    /// </summary>
    internal class TelbezoVarDescriptorAction_LeafFieldDescriptor : FieldDescriptor<VarLeafAction, TelbezoVarDescriptorAction>
    {
        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TelbezoVarDescriptorAction_LeafFieldDescriptor() : base("Leaf", "Leaf", "") { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the value of the Leaf field of the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <returns>The property value.</returns>
        public override VarLeafAction GetValue(TelbezoVarDescriptorAction parent) { return parent.Leaf; }
     
        /// <summary>
        /// Sets the value of the Leaf field on the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <param name="value">The value to be set.</param>
        public override void SetValue(TelbezoVarDescriptorAction parent, VarLeafAction value) { parent.Leaf = value; }
        #endregion
    }
    #endregion
    #endregion
}
