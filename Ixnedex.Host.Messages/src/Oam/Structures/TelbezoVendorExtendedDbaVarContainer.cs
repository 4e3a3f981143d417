#region File Name Header
//
// TelbezoOnuClassifClauseSa.cs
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
    #region Message Structure: "TelbezoOnuClassifClauseSa"
    #region Class
    /// <summary>
    /// Telbezo ONU Classif Clause Sa
    /// </summary>
    public class TelbezoOnuClassifClauseSa : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSa>
    {
        #region Fields
        /// <summary>
        /// Six bytes on the wire; the setter rejects null.
        /// </summary>
        private MacAddress val;
        private TelbezoOnuClassifOperator op;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoOnuClassifClauseSa() : base()
        {
            val = new MacAddress();
            // A new clause starts as NeverMatch with a default address until Op and Val are set.
            op = TelbezoOnuClassifOperator.NeverMatch;
            // Writes through base.Field because this class's own setter stores nothing.
            base.Field = TelbezoOnuClassifField.Sa;
        }

        /// <summary>
        /// Auxiliary constructor to initialize properties
        /// </summary>
        public TelbezoOnuClassifClauseSa(MacAddress val, TelbezoOnuClassifOperator op) : this()
        {
            // Goes through the setters, so a null address throws ArgumentNullException.
            Val = val;
            Op = op;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The value to match
        /// </summary>
        public MacAddress Val
        {
            [DebuggerStepThrough]
            get { return val; }
            
            set
            {
                // A reference equal to the current one is ignored before the null check. Because
                // the field is never null, a null value always reaches that check.
                if (value == Val)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                val = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            [DebuggerStepThrough]
            get { return op; }
            
            [DebuggerStepThrough]
            set
            {
                if (value == Op)
                    return;

                op = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// Gets the field, which is fixed to Sa
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            [DebuggerStepThrough]
            get { return base.Field; }
            
            [DebuggerStepThrough]
            set
            {
                // Only Sa is accepted, and it has no effect; any other field throws.
                if(value != TelbezoOnuClassifField.Sa)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Sa");
            }
        }
        #endregion

        #region Methods

        #region IEquatable<TelbezoOnuClassifClauseSa> Members

        /// <summary>
        /// Determines whether the specified clause is equal to the current instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="TelbezoOnuClassifClauseSa"/> to compare against.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <i>other</i> is equal to the current instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TelbezoOnuClassifClauseSa other)
        {
            if(other == null)
                return false;

            // Val is compared with the address's Equals and Op by value, after the base fields.
            return (base.Equals(other) && 
                    Val.Equals(other.Val) && 
                    Op.Equals(other.Op));
        }


		/// <inheritdoc/>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // Returns false for a clause of a different field type.
            return other != null && typeof(TelbezoOnuClassifClauseSa).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseSa)other);
        }
        #endregion

        #region IPackable Methods
        /// <summary>
        /// Packs the TelbezoOnuClassifClauseSa class into the given Binary Writer stream.
        /// </summary>
        /// <param name="writer">The writer stream being packed to.</param>
        public override void Pack(BinaryWriter writer)
        {
			// Pack common fields
            base.Pack(writer);

            // The address is packed before the one-byte operator; this order must match the unpack
            // method.
            Val.Pack(writer);
            writer.Write((byte)Op);

        }
        #endregion

        /// <summary>
        /// Strongly typed clone
        /// </summary>
        /// <returns>A new TelbezoOnuClassifClauseSa object that is equivalent to this one</returns>
        public TelbezoOnuClassifClauseSa CloneSpecific()
        {
            TelbezoOnuClassifClauseSa target = new TelbezoOnuClassifClauseSa();
            // The address is cloned so the copy does not share a mutable object with the original.
            target.Val = this.Val.Clone();
            target.Op = this.Op;
            return target;
        }

        #region AbstractMessageFrameworkStructure Methods
        /// <summary>
        /// Determines the length of the TelbezoOnuClassifClauseSa.
        /// </summary>
        /// <returns>The length in bytes of the TelbezoOnuClassifClauseSa.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            // Six bytes for the address plus one for Op makes 7 bytes past the common fields.
            length = length + 6; // Val
            length = length + 1; // Op

            return length;
        }

        /// <summary>
        /// Unpacks the TelbezoOnuClassifClauseSa class from the given <see cref="BinaryReader"/> 
        /// </summary>
        /// <param name="reader">The reader from which to unpack the TelbezoOnuClassifClauseSa class.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			try
            {
                // Unpacks into the existing address object rather than replacing it, so no
                // property change is raised for Val.
                Val.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }

			try
            {
                // The byte is cast without a range check, so codes not defined in the enum are
                // kept as they are.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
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
    /// Descriptor for the Telbezo ONU Classif Clause Sa class/message
    /// </summary>
    internal class TelbezoOnuClassifClauseSaDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSa>
    {
        #region Fields
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoOnuClassifClauseSaDescriptor() : base("TelbezoOnuClassifClauseSa", "Telbezo ONU Classif Clause Sa", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null) { }
        #endregion

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuClassifClauseSa_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseSa_OpFieldDescriptor()
            };
        }
    }
    #endregion

    #region VAL
    /// <summary>
    /// Descriptor for the Val field
    /// </summary>
    internal class TelbezoOnuClassifClauseSa_ValFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuClassifClauseSa>
    {
        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TelbezoOnuClassifClauseSa_ValFieldDescriptor() : base("Val", "Val", "The value to match") { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the value of the Val field of the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <returns>The property value.</returns>
        public override MacAddress GetValue(TelbezoOnuClassifClauseSa parent) { return parent.Val; }
     
        /// <summary>
        /// Sets the value of the Val field on the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <param name="value">The value to be set.</param>
        public override void SetValue(TelbezoOnuClassifClauseSa parent, MacAddress value) { parent.Val = value; }
        #endregion
    }
    #endregion
    #region OP
    /// <summary>
    /// Descriptor for the OP field
    /// </summary>
    internal class TelbezoOnuClassifClauseSa_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSa>
    {
        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TelbezoOnuClassifClauseSa_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched") { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the value of the Op field of the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <returns>The property value.</returns>
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSa parent) { return parent.Op; }
     
        /// <summary>
        /// Sets the value of the Op field on the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <param name="value">The value to be set.</param>
        public override void SetValue(TelbezoOnuClassifClauseSa parent, TelbezoOnuClassifOperator value) { parent.Op = value; }
        #endregion
    }
    #endregion
    #endregion
}
