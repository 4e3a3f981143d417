using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// ONU single rule clause
    /// </summary>
    public sealed class OnuRuleClause : PackableBase, ICustomType, IEquatable<OnuRuleClause>, ICloneable
    {

        #region Fields

        /// <summary>
        /// Field order matches the packed layout: selector byte, 8-byte lookup value, then operator
        /// byte.
        /// </summary>
        private byte fieldSelectIdx;
        private UInt64 lookupValue;
        private OltRuleOp op;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public OnuRuleClause()
        {
            this.fieldSelectIdx = 0; // ONU field selector for this clause
            this.lookupValue = 0; // Lookup value to check against
            // NeverMatch is the default, so a clause that was never configured cannot match
            // traffic.
            this.op = OltRuleOp.NeverMatch; // Operator to use
        }

        /// <summary>
        /// Chaining to this() runs the defaults first, then replaces all three fields with the
        /// given values.
        /// </summary>
        public OnuRuleClause(byte fieldSelectIdx, UInt64 lookupValue, OltRuleOp op) : this()
        {
            this.FieldSelectIdx = fieldSelectIdx;
            this.LookupValue = lookupValue;
            this.Op = op;
        }

        #endregion

        #region Properties

        /// <summary>
        /// ONU field selector for this clause
        /// </summary>
        public byte FieldSelectIdx
        {
            get { return this.fieldSelectIdx; }
            set { this.fieldSelectIdx = value; }
        }

        /// <summary>
        /// Lookup value to check against
        /// </summary>
        public UInt64 LookupValue
        {
            get { return this.lookupValue; }
            set { this.lookupValue = value; }
        }

        /// <summary>
        /// Operator to use
        /// </summary>
        public OltRuleOp Op
        {
            get { return this.op; }
            set { this.op = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Equals implementation.
        /// </summary>
        /// <param name="other">Instance to compare.</param>
        /// <returns>True if equal.</returns>
        public bool Equals(OnuRuleClause other)
        {
            //check for null
            if (other == null)
            {
                return false;
            }
            // All three wire fields take part, so two clauses are equal exactly when their packed
            // bytes are equal.
            return (
                FieldSelectIdx.Equals(other.FieldSelectIdx) &&  
                LookupValue.Equals(other.LookupValue) &&  
                Op.Equals(other.Op) 
            );
        }

        /// <summary>
        /// Pack object into binary writer.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.FieldSelectIdx); //ONU field selector for this clause
            writer.Write(this.LookupValue); //Lookup value to check against
            // Op is packed as one byte; OltRuleOp values must fit in 0 to 255.
            writer.Write((byte)this.Op); //Operator to use
        }

        /// <summary>
        /// Create a deep clone.
        /// </summary>
        /// <returns>Deep clone.</returns>
        public OnuRuleClause Clone()
        {
            var newOnuRuleClause = new OnuRuleClause();
            newOnuRuleClause.FieldSelectIdx = this.FieldSelectIdx;
            newOnuRuleClause.LookupValue = this.LookupValue;
            newOnuRuleClause.Op = this.Op;
            return newOnuRuleClause;
        }

        /// <summary>
        /// Length in bytes of the packed form of this Structure.
        /// </summary>
        /// <returns>Length in bytes of the packed form of this Structure.</returns>
        public int GetByteLength()
        {
            // This is a fixed size of 1 + 8 + 1 = 10 bytes per clause, which OnuRuleEntry counts
            // once per clause.
            Int32 length = 0;
            length += sizeof(byte);
            length += sizeof(UInt64);
            length += sizeof(byte);
            return length;
        }

        /// <summary>
        /// Unpack binary reader into this structure.
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads follow the Pack order exactly; an unknown operator byte is kept as an unnamed
            // enum value.
            this.FieldSelectIdx = reader.ReadByte(); //ONU field selector for this clause
            this.LookupValue = reader.ReadUInt64(); //Lookup value to check against
            this.Op = (OltRuleOp)reader.ReadByte(); //Operator to use
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
