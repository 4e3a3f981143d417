/*
 * Describes the clause family to the message framework as a classified structure, in which one
 * common field, the code, selects which of several structure types applies. The base constructor
 * receives display names, a category and the descriptor of that selecting field. The two overrides
 * list the common fields and the mapping from code to subclass type. That mapping records as data
 * the same choice that StaticUnpack makes in code. Each call to either override builds a new array
 * and new descriptor instances.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Collections.Generic;

    #endregion

    /// <summary>Classified structure descriptor for the "TelbezoOnuClassifClauseBase" message.</summary>
    internal class TelbezoOnuClassifClauseBaseDescriptor : ClassifiedStructureDescriptor<TelbezoOnuClassifClauseBase, TelbezoOnuClassifField>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseBaseDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseBaseDescriptor() : base("TelbezoOnuClassifClauseBase", "Telbezo ONU Classif Clause Base", "Telbezo ONU classification Field", Categories.Telbezo, null, new TelbezoOnuClassifClauseBase_FieldFieldDescriptor())
        {
        }

        /// <summary>
        /// Gets the common fields.
        /// </summary>
        /// <returns>The common fields for the structure.</returns>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // The Field descriptor is the only common field, which matches the single byte that
            // GetCommonByteLength counts for every clause.
            return new IFieldDescriptor[]
                {
                    new TelbezoOnuClassifClauseBase_FieldFieldDescriptor()
                };
        }

        /// <summary>Gets all the sub structure descriptors.</summary>
        /// <returns>The sub structure descriptors for the structure.</returns>
        public override IEnumerable<SubStructureDescriptor<TelbezoOnuClassifField>> GetSubStructures()
        {
            // The first entry names the Unknown clause and gives it no code, while each of the
            // other 19 entries pairs a code with its subclass. These are the same 19 codes
            // StaticUnpack branches on, in the same order. A new clause type therefore needs both
            // an entry here and a branch there, or the framework's view and the decoder will
            // disagree about which type a code selects.
            return new SubStructureDescriptor<TelbezoOnuClassifField>[]
                {
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseUnknown)),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDa), TelbezoOnuClassifField.Da),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSa), TelbezoOnuClassifField.Sa),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseVlanPri), TelbezoOnuClassifField.VlanPri),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseVlanId), TelbezoOnuClassifField.VlanId),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseEthType), TelbezoOnuClassifField.EthType),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDestIp), TelbezoOnuClassifField.DestIp),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSourceIp), TelbezoOnuClassifField.SourceIp),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpType), TelbezoOnuClassifField.IpType),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpTos), TelbezoOnuClassifField.IpTos),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpPrec), TelbezoOnuClassifField.IpPrec),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSourcePort), TelbezoOnuClassifField.SourcePort),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDestPort), TelbezoOnuClassifField.DestPort),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpVer), TelbezoOnuClassifField.IpVer),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseIpFlowLabel), TelbezoOnuClassifField.IpFlowLabel),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDstIpv6), TelbezoOnuClassifField.DstIpv6),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSrcIpv6), TelbezoOnuClassifField.SrcIpv6),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseDstIpv6Pre), TelbezoOnuClassifField.DstIpv6Pre),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseSrcIpv6Pre), TelbezoOnuClassifField.SrcIpv6Pre),
                    new SubStructureDescriptor<TelbezoOnuClassifField>(typeof(TelbezoOnuClassifClauseNxtHdr), TelbezoOnuClassifField.NxtHdr)
                };
        }
    }
}
