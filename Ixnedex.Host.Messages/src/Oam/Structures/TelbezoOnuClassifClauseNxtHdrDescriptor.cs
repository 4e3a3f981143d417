/*
 * Describes TelbezoOnuClassifClauseNxtHdr to the message framework under the Telbezo category as
 * three fields in packing order: Reserved, Val and Op. Each field descriptor reads and writes
 * through the clause's own properties, so the clause's validation and change events also apply to
 * framework edits.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    partial class TelbezoOnuClassifClauseNxtHdrDescriptor : StructureDescriptor<TelbezoOnuClassifClauseNxtHdr>
    {
        /// <summary>
        /// Telbezo ONU Classif Clause Nxt Hdr
        /// </summary>
        public TelbezoOnuClassifClauseNxtHdrDescriptor()
            : base(
                "TelbezoOnuClassifClauseNxtHdr",
                "Telbezo ONU Classif Clause Nxt Hdr",
                "TELBEZO ONU Classification 16 bytes",
                Categories.Telbezo,
                null)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Reserved comes first, matching the byte order of the clause's Pack method.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new TelbezoOnuClassifClauseNxtHdr_ReservedFieldDescriptor(),
                new TelbezoOnuClassifClauseNxtHdr_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseNxtHdr_OpFieldDescriptor(),
            };
            return fields;
        }
    }

    partial class TelbezoOnuClassifClauseNxtHdr_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseNxtHdr>
    {
        /// <summary>
        /// Reserved
        /// </summary>
        public TelbezoOnuClassifClauseNxtHdr_ReservedFieldDescriptor()
            : base(
                "Reserved",
                "Reserved",
                "Reserved bytes (set to 0)")
        {

        }

        public override FieldOptions Options
        {
            get
            {
                // Reports FieldOptions.Hidden for the reserved bytes on every read.
                return FieldOptions.Hidden;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // Mirrors the 15 to 15 bounds of the list that the clause constructor builds.
            return new ListFieldInfo<byte>(15, 15, null, null);
        }

            /// <summary>
        /// Gets the value.
        /// </summary>
        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseNxtHdr parent)
        {
            // Returns the list object held by the clause.
            return parent.Reserved;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseNxtHdr parent, BoundedList<byte> value)
        {
            // A replacement list must be bounded 15 to 15, or the clause's setter throws
            // ArgumentException; null throws ArgumentNullException.
            parent.Reserved = value;
        }

        
    }

    partial class TelbezoOnuClassifClauseNxtHdr_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseNxtHdr>
    {
        /// <summary>
        /// Val
        /// </summary>
        public TelbezoOnuClassifClauseNxtHdr_ValFieldDescriptor()
            : base(
                "Val",
                "Val",
                "The value to match")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override byte GetValue(TelbezoOnuClassifClauseNxtHdr parent)
        {
            // Returns the byte to match, which is 0 on a new clause.
            return parent.Val;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseNxtHdr parent, byte value)
        {
            // Any byte is accepted; only an equal value is skipped, without an event.
            parent.Val = value;
        }

        
    }

    partial class TelbezoOnuClassifClauseNxtHdr_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseNxtHdr>
    {
        /// <summary>
        /// Op
        /// </summary>
        public TelbezoOnuClassifClauseNxtHdr_OpFieldDescriptor()
            : base(
                "Op",
                "Op",
                "The operation to perform if matched")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseNxtHdr parent)
        {
            // Returns the operator as stored, which defaults to NeverMatch.
            return parent.Op;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseNxtHdr parent, TelbezoOnuClassifOperator value)
        {
            // The value is stored without a range check, so values outside the enum's named
            // members are kept as given.
            parent.Op = value;
        }

        
    }
}
