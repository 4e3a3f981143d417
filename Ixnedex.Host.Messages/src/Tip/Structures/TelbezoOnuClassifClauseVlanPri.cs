using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Class for the TELBEZO ONU classification parameters based on the VLAN PRI
    /// </summary>
    public class TelbezoOnuClassifClauseVlanPri : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseVlanPri>
    {
        /// <summary>
        /// Always a 5-entry list; the Reserved setter and GetSpecificByteLength both depend on that
        /// size staying fixed.
        /// </summary>
        private BoundedList<byte> reserved;
        private byte val;
        private TelbezoOnuClassifOperator op;

        #region Get/Set Members

        /// <summary>
        /// Gets or sets reserved bytes (set to 0)
        /// </summary>
        public BoundedList<byte> Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                // A value equal to the current one returns early, so no PropertyChanged event is
                // raised. This check runs before the null check.
                if (value == Reserved)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Swapping in a list with other bounds would change how many reserved bytes Pack
                // writes and Unpack reads, and break the 5-byte length in GetSpecificByteLength.
                if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                // The list instance is stored, not copied, so later edits through the caller's
                // reference show up here.
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        /// <summary>
        /// Gets or sets the value to match
        /// </summary>
        public byte Val
        {
            get
            {
                return val;
            }
            set
            {
                if (value == Val)
                {
                    return;
                }

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }
        /// <summary>
        /// Gets or sets the operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            get
            {
                return op;
            }
            set
            {
                if (value == Op)
                {
                    return;
                }

                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }
        /// <summary>
        /// Gets the classification field; it cannot be changed from VlanPri
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }
            // This setter stores nothing. Assigning VlanPri is accepted as a no-op, and any other
            // value throws. The value itself is fixed by the constructor.
            set
            {
                if (value != TelbezoOnuClassifField.VlanPri)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from VlanPri");
                }
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>Explicitly sets the values to their defaults</remarks>
        public TelbezoOnuClassifClauseVlanPri()
        {
            reserved = new BoundedList<byte>(5, 5);
            val = 0;
            op = TelbezoOnuClassifOperator.NeverMatch;
			
			// Assigns base.Field directly because the overridden setter above never stores a
			// value.
			base.Field = TelbezoOnuClassifField.VlanPri;
        }
        /// <summary>
        /// Constructor where all parameters are initialized.  Minimum-length variables are set to their defaults.
        /// </summary>
        /// <param name="val">The value to match</param>
        /// <param name="op">The operation to perform if matched</param>
        public TelbezoOnuClassifClauseVlanPri(byte val, TelbezoOnuClassifOperator op)
            : this()
        {
            // Goes through the property setters, so PropertyChanged can fire during construction
            // for any value that differs from the defaults set by this().
            Val = val;
            Op = op;
        }
        #endregion

        #region IEquatable<TelbezoOnuClassifClauseVlanPri> Members
        /// <summary>
        /// Gets whether this object equals another object
        /// </summary>
        /// <param name="other"> The other object</param>
        /// <returns> True if other is equal to this object</returns>
        public bool Equals(TelbezoOnuClassifClauseVlanPri other)
        {
            if (other == null)
            {
                return false;
            }

            // Reserved is compared entry by entry, not by reference, so two clones with equal
            // bytes compare equal.
            return
                    (
                        base.Equals(other) &&
                        Reserved.EntriesEqual(other.Reserved) &&
                        Val.Equals(other.Val) &&
                        Op.Equals(other.Op)
                    );
        }
        #endregion
        #region IEquatable<TelbezoOnuClassifClause> Members
        /// <summary>
        /// Gets whether this object equals another object
        /// </summary>
        /// <param name="other"> The other object</param>
        /// <returns> True if other is equal to this object</returns>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // IsAssignableFrom also accepts subclasses of this type. Any other clause type never
            // equals this one, even if the base fields match.
            if (!typeof(TelbezoOnuClassifClauseVlanPri).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return Equals((TelbezoOnuClassifClauseVlanPri)other);
        }
        #endregion

        /// <summary>
        ///  Packs the TelbezoOnuClassifClauseVlanPri to the binary writer object
        /// </summary>
        /// <param name="writer">The binary writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is the base fields, then 5 reserved bytes, then Val, then Op.
            // UnpackClassifiedFields and GetSpecificByteLength must follow the same order and
            // sizes.
            base.Pack(writer);

            // Packing multiple entries
            for (int i = 0; i < Reserved.Count; i++)
            {
                writer.Write(Reserved[i]);
            }
            writer.Write(Val);
            // Op goes on the wire as a single byte.
            writer.Write((byte)Op);
        }
        /// <summary>
        /// Clone a TelbezoOnuClassifClauseVlanPri
        /// </summary>
        /// <returns></returns>
        public TelbezoOnuClassifClauseVlanPri CloneSpecific()
        {
            TelbezoOnuClassifClauseVlanPri TelbezoOnuClassifClauseVlanPri = new TelbezoOnuClassifClauseVlanPri();
            // The clone gets its own copy of the list, so editing one object's reserved bytes does
            // not change the other. The bounds match, so the setter's check passes.
            TelbezoOnuClassifClauseVlanPri.Reserved = Reserved.Clone();
            TelbezoOnuClassifClauseVlanPri.Val = Val;
            TelbezoOnuClassifClauseVlanPri.Op = Op;
            return TelbezoOnuClassifClauseVlanPri;
        }
         /// <summary>
        /// Gets the byte length of the clause-specific fields
        /// </summary>
        /// <returns>TelbezoOnuClassifClauseVlanPri byte length</returns>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            // Must equal the fixed Reserved list size. The clause-specific part is 5 + 1 + 1 = 7
            // bytes.
            byteLength += 5; //Reserved
            byteLength += sizeof(byte); //Val - field byte length
            byteLength += sizeof(byte); //Op - field byte length
    
            return byteLength;
        }
        /// <summary>
        /// Unpacks telbezo onu classif clause vlan pri classified fields from the binary stream
        /// </summary>
        /// <param name="reader">The binary reader to unpack from</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {

            // Unpacking multiple entries
            try
            {
				// Fills the existing 5-entry list in place, so exactly Reserved.Count bytes are
				// read and the list bounds are kept.
				for (int i = 0; i < Reserved.Count; i++)
				{
					Reserved[i] = reader.ReadByte();
				}
            }
            catch (Exception)
            {
                // Any read failure, such as the stream ending early, is reported under this
                // field's name. Fields read before the failure keep their new values.
                throw new MessageUnpackException("Reserved");
            }
            try
            {
                Val = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
            try
            {
                // The cast does not check that the byte is a defined operator, so unknown values
                // are kept as they are.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }
        #region ICloneable Members
        /// <summary>
        /// Clones the telbezo onu classif clause vlan pri
        /// </summary>
        /// <returns>The TelbezoOnuClassifClauseVlanPri clone</returns>
        public override object Clone()
        {
            // The untyped override hands back the typed deep copy from CloneSpecific.
            return CloneSpecific();
        }
        #endregion
    }
    /// <summary>
    /// Descriptor for TelbezoOnuClassifClauseVlanPri structure
    /// </summary>
    class TelbezoOnuClassifClauseVlanPriDescriptor : StructureDescriptor<TelbezoOnuClassifClauseVlanPri>
    {
        public TelbezoOnuClassifClauseVlanPriDescriptor()
            : base("TelbezoOnuClassifClauseVlanPri", "Telbezo ONU Classif Clause VLAN Pri", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        {
        }
        /// <summary>
        /// Gets the fields contained in this structure
        /// </summary>
        /// <returns>An enumerator containing the field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in the same order the fields are packed.
            return new IFieldDescriptor[] { 
				new TelbezoOnuClassifClauseVlanPri_ReservedFieldDescriptor(), 	new TelbezoOnuClassifClauseVlanPri_ValFieldDescriptor(), 	new TelbezoOnuClassifClauseVlanPri_OpFieldDescriptor()               
            };
        }
    }
    /// <summary>
    /// Descriptor for Reserved
    /// </summary>
    class TelbezoOnuClassifClauseVlanPri_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseVlanPri>
    {
        public TelbezoOnuClassifClauseVlanPri_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        {
        }
        /// <summary>
        /// Gets the options for this field
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                // Tells the editor that this field carries a list size range, given by
                // GetListInfo.
                return FieldOptions.HasFieldRange;
            }
        }
        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum are both 5, matching the bounds the Reserved setter enforces.
            return new ListFieldInfo<byte>(5, 5, null, null);
        }
        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseVlanPri parent)
        {
            return parent.Reserved;
        }
        public override void SetValue(TelbezoOnuClassifClauseVlanPri parent, BoundedList<byte> value)
        {
            parent.Reserved = value;
        }
    }
    /// <summary>
    /// Descriptor for Val
    /// </summary>
    class TelbezoOnuClassifClauseVlanPri_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseVlanPri>
    {
        public TelbezoOnuClassifClauseVlanPri_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        {
        }
        public override byte GetValue(TelbezoOnuClassifClauseVlanPri parent)
        {
            return parent.Val;
        }
        public override void SetValue(TelbezoOnuClassifClauseVlanPri parent, byte value)
        {
            parent.Val = value;
        }
    }
    /// <summary>
    /// Descriptor for Op
    /// </summary>
    class TelbezoOnuClassifClauseVlanPri_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseVlanPri>
    {
        public TelbezoOnuClassifClauseVlanPri_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        {
        }
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseVlanPri parent)
        {
            return parent.Op;
        }
        public override void SetValue(TelbezoOnuClassifClauseVlanPri parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
}
