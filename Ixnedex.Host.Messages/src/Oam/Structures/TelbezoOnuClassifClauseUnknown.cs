/*
 * Models a classification clause with an open 16-byte match value and an operator, used for a
 * classifier code set in the constructor. Unlike the IpPrec clause, this class does not override
 * Field, so the code can be changed and is copied on clone. Pack writes the base part followed by
 * 16 value bytes and one operator byte, and UnpackClassifiedFields reads them in that order. The
 * descriptors expose Val and Op by name.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class TelbezoOnuClassifClauseUnknown

    /// <summary>
    /// Encloses a Telbezo ONU Classif Clause Unknown.
    /// This class is NOT thread safe in general. You must lock on SyncRoot around
    /// thread-critical operations.
    /// </summary>
    public class TelbezoOnuClassifClauseUnknown : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseUnknown>
    {
        /// <summary>
        /// Bounded to exactly 16 entries, so it always contributes 16 bytes to the packed form.
        /// </summary>
        private BoundedList<byte> val;
        private TelbezoOnuClassifOperator op;

        public TelbezoOnuClassifClauseUnknown()
        {
            val = new BoundedList<byte>(16, 16); /* assign default to not break INotifyPropertyChanged linking */
            op = TelbezoOnuClassifOperator.NeverMatch; /* assign default to not break INotifyPropertyChanged linking */
            
            // set the static classified fields: a code no known clause uses, so the 16-byte body
            // packs and unpacks as an unknown clause
            Field = (TelbezoOnuClassifField)0xFF;
        }

        /// <summary>
        /// Chains to this() so that the 16-entry list exists before the given entries are placed
        /// into it.
        /// </summary>
        public TelbezoOnuClassifClauseUnknown(IList<byte> val, TelbezoOnuClassifOperator op) : this()
        {
            Val.SetEntries(val);
            Op = op;
        }

        public BoundedList<byte> Val
        {
            get { return this.val; }
            set
            {
                if (value == this.Val) { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The replacement must keep the 16/16 bounds that GetSpecificByteLength and the
                // unpack loop depend on.
                if (value.MinimumEntries != this.val.MinimumEntries || value.MaximumEntries != this.val.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }


        public TelbezoOnuClassifOperator Op
        {
            get { return this.op; }
            set
            {
                if (value == this.Op) { return; }
                this.op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }
        
        #region IEquatable<TelbezoOnuClassifClauseUnknown> Members

        public bool Equals(TelbezoOnuClassifClauseUnknown other)
        {
            if (other == null) { return false; /* guard clause */ }
            // The base comparison runs first, then Val entry by entry, then the operator.
            if (base.Equals(other) &&
                Val.EntriesEqual(other.Val) &&
                Op.Equals(other.Op))
            {
                return true;
            }
            return false;
        }
       
        #endregion

        #region IEquatable<TelbezoOnuClassifClauseBase> Members

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if (other == null) { return false; /* guard clause */ }
            // Rejects any base-typed clause that is not this type or derived from it.
            if (!typeof(TelbezoOnuClassifClauseUnknown).IsAssignableFrom(other.GetType())) { return false; }

            return this.Equals((TelbezoOnuClassifClauseUnknown)other);
        }

        #endregion
        
        #region PackableBase Overrides

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Writes all 16 value bytes with no length prefix, followed by the operator as one
            // byte.
            for (int i = 0; i < Val.Count; ++i)
            {
                    writer.Write(Val[i]);
            }
            writer.Write((byte)Op);

        }

        public TelbezoOnuClassifClauseUnknown CloneSpecific()
        {
            TelbezoOnuClassifClauseUnknown clone = new TelbezoOnuClassifClauseUnknown();

            // Field is copied explicitly because it is not fixed for this class, so a clone keeps
            // the source's classifier rather than only the constructor's value.
            clone.Field = Field;
            clone.Val = Val.Clone();
            clone.Op = Op;

            return clone;
        }
        #endregion

        #region IHasByteLength

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            // 16 value bytes plus 1 operator byte gives 17 bytes after the base part.
            length += 16;
            length += 1;

            return length;
        }
        #endregion

        #region MessageBase Overrides
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Fills the existing 16 entries in place, reading exactly 16 bytes.
                for (int i = 0; i < Val.Count; ++i)
                {
                    Val[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
            try
            {
                // Any byte is accepted and cast to the operator enum without checking that it
                // names a member.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }
        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion

    #region Class TelbezoOnuClassifClauseUnknownDescriptor

    /// <summary>
    /// Registers the clause with its display name, description and category, with the last argument
    /// passed as null.
    /// </summary>
    internal class TelbezoOnuClassifClauseUnknownDescriptor : StructureDescriptor<TelbezoOnuClassifClauseUnknown>
    {
        public TelbezoOnuClassifClauseUnknownDescriptor()
            : base("TelbezoOnuClassifClauseUnknown", "Telbezo ONU Classif Clause Unknown", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
        { }

        /// <summary>
        /// Lists Val before Op, which is the same order they appear on the wire.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoOnuClassifClauseUnknown_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseUnknown_OpFieldDescriptor()
            };
        }
    }

    #region Class TelbezoOnuClassifClauseUnknown_ValFieldDescriptor

    internal class TelbezoOnuClassifClauseUnknown_ValFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseUnknown>
    {
        public TelbezoOnuClassifClauseUnknown_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        { }

        public override IListFieldInfo GetListInfo()
        {
            // These 16/16 bounds must match the clause's list, or the Val setter rejects the lists
            // built from this information.
            return new ListFieldInfo<byte>(16, 16, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseUnknown parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseUnknown parent, BoundedList<byte> value)
        {
            // Routed through the Val property, so the null and bounds checks apply.
            parent.Val = value;            
        }
    }
    #endregion
    #region Class TelbezoOnuClassifClauseUnknown_OpFieldDescriptor

    internal class TelbezoOnuClassifClauseUnknown_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseUnknown>
    {
        public TelbezoOnuClassifClauseUnknown_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        { }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseUnknown parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseUnknown parent, TelbezoOnuClassifOperator value)
        {
            // Assigned through the property, which skips the change event when the value is
            // unchanged.
            parent.Op = value;            
        }
    }
    #endregion

    #endregion
}
