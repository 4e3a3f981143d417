/*
 * Describes TekVarContainerUnknown to the message framework with three fields and a nested
 * length-field info. The length-field info names Width as the structure's length field, with the
 * IncludeSelf option and nothing added. It also passes the framework any bytes left unparsed after
 * Value. Width has no setter here; its value is computed from the Value count plus the leftover
 * bytes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekVarContainerUnknownDescriptor
        : StructureDescriptor<TekVarContainerUnknown>
    {
        public TekVarContainerUnknownDescriptor()
            : base("TekVarContainerUnknown", "Tek Var Container Unknown", ""
          , Categories.Misc, new TekVarContainerUnknownLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in the order Pack writes them: a two-byte Leaf, a one-byte Width, then the
            // Value bytes.
            return new IFieldDescriptor[]
            {
                new TekVarContainerUnknown_LeafFieldDescriptor(),
                new TekVarContainerUnknown_WidthFieldDescriptor(),
                new TekVarContainerUnknown_ValueFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Width is computed as Value.Count plus the unparsed bytes, with 128 written as 0. For
        /// example, 5 value bytes and 2 leftover bytes give a Width of 7.
        /// </summary>
        private class TekVarContainerUnknownLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get { return new TekVarContainerUnknown_WidthFieldDescriptor(); }
            }

            public Int32 Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.IncludeSelf;
                }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The cast requires the parent to be a TekVarContainerUnknown. The list is empty
                // on a newly built object and, after unpack, holds the bytes left inside the
                // Width-bounded stream.
                return ((TekVarContainerUnknown)parent).GetUnparsedBytes();
            }
        }
    }
}
