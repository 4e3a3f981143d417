/*
 * Describes the polymorphic ONU classification clause to the message framework. One common field,
 * Field, holds a TelbezoOnuClassifField code. A table maps each code from 0 to 18 to one concrete
 * clause class, plus an Unknown entry with no code. The field descriptor gives the framework get
 * and set access to Field on any clause, so the same code can be read back from a built clause.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Descriptor

    /// <summary>
    /// The Field byte picks which clause subtype is built; a value with no entry falls to
    /// TelbezoOnuClassifClauseUnknown.
    /// </summary>
    class TelbezoOnuClassifClauseBaseDescriptor
        : ClassifiedStructureDescriptor<TelbezoOnuClassifClauseBase, TelbezoOnuClassifField>
    {
        /// <summary>
        /// The trailing argument is a new Field descriptor, the same kind that GetCommonFields
        /// returns, so the framework has direct access to the code that selects the subtype.
        /// </summary>
        public TelbezoOnuClassifClauseBaseDescriptor()
            : base("TelbezoOnuClassifClauseBase", "Telbezo ONU Classif Clause Base", "Telbezo ONU classification Field", Categories.Telbezo, null, new TelbezoOnuClassifClauseBase_FieldFieldDescriptor())
        {
        }

        /// <summary>
        /// Field is the only member shared by every clause subtype; subtype-specific fields are
        /// described with each subtype.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoOnuClassifClauseBase_FieldFieldDescriptor()
            };
        }
        /// <summary>
        /// The table runs 0 to 18 in steps of one. For example, a Field byte of 5 builds
        /// TelbezoOnuClassifClauseDestIp, and 16 builds TelbezoOnuClassifClauseDstIpv6Pre. Each
        /// code is cast through Byte, so a new entry must use a code from 0 to 255 that is not
        /// already in the table.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoOnuClassifField>> GetSubStructures()
        {
            return new SubStructureDescriptor<TelbezoOnuClassifField>[] {
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseUnknown)),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDa), (TelbezoOnuClassifField) (Byte) 0  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSa), (TelbezoOnuClassifField) (Byte) 1  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseVlanPri), (TelbezoOnuClassifField) (Byte) 2  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseVlanId), (TelbezoOnuClassifField) (Byte) 3  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseEthType), (TelbezoOnuClassifField) (Byte) 4  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDestIp), (TelbezoOnuClassifField) (Byte) 5  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSourceIp), (TelbezoOnuClassifField) (Byte) 6  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpType), (TelbezoOnuClassifField) (Byte) 7  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpTos), (TelbezoOnuClassifField) (Byte) 8  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpPrec), (TelbezoOnuClassifField) (Byte) 9  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSourcePort), (TelbezoOnuClassifField) (Byte) 10  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDestPort), (TelbezoOnuClassifField) (Byte) 11  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpVer), (TelbezoOnuClassifField) (Byte) 12  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpFlowLabel), (TelbezoOnuClassifField) (Byte) 13  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDstIpv6), (TelbezoOnuClassifField) (Byte) 14  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSrcIpv6), (TelbezoOnuClassifField) (Byte) 15  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDstIpv6Pre), (TelbezoOnuClassifField) (Byte) 16  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSrcIpv6Pre), (TelbezoOnuClassifField) (Byte) 17  ),
                new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseNxtHdr), (TelbezoOnuClassifField) (Byte) 18  )
            };
        }
    }

    /// <summary>
    /// Bridges the framework's generic field access to the Field property of any clause base
    /// instance.
    /// </summary>
    class TelbezoOnuClassifClauseBase_FieldFieldDescriptor
        : FieldDescriptor<TelbezoOnuClassifField, TelbezoOnuClassifClauseBase>
    {
        public TelbezoOnuClassifClauseBase_FieldFieldDescriptor( )
            : base( "Field", "Field", "TELBEZO ONU Classification Field" )
        {
        }
        /// <summary>
        /// Returns the code as stored on the instance, whatever concrete clause type it is.
        /// </summary>
        override public TelbezoOnuClassifField GetValue( TelbezoOnuClassifClauseBase parent )
        {
            return parent.Field;
        }

        /// <summary>
        /// Assigns through the Field property, so any checks that property makes still apply.
        /// </summary>
        override public void SetValue( TelbezoOnuClassifClauseBase parent, TelbezoOnuClassifField value )
        {
            parent.Field = value;
        }
    }

    #endregion FieldDescriptors
}
