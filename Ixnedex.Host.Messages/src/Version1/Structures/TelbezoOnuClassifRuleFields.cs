using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuClassifRuleDescriptor :
        StructureDescriptor<TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRuleDescriptor() :
            base("TelbezoOnuClassifRule", "Telbezo ONU Classif Rule", "A single TELBEZO ONU classification rule", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Gets all of the field descriptors in this structure type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuClassifRule_PrecedenceFieldDescriptor(),
                new TelbezoOnuClassifRule_DestQueueFieldDescriptor(),
                new TelbezoOnuClassifRule_Set8021dPriFieldDescriptor(),
                new TelbezoOnuClassifRule_ClausesCountFieldDescriptor(),
                new TelbezoOnuClassifRule_ClausesFieldDescriptor(),
			};
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuClassifRule_PrecedenceFieldDescriptor : 
        FieldDescriptor<byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_PrecedenceFieldDescriptor():
            base("Precedence", "Precedence", "Rule precedence")
        {
        }

        public override byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.Precedence;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, byte value)
        {
            parent.Precedence = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuClassifRule_DestQueueFieldDescriptor : 
        FieldDescriptor<byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_DestQueueFieldDescriptor():
            base("DestQueue", "Dest Queue", "Destination queue")
        {
        }

        public override byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.DestQueue;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, byte value)
        {
            parent.DestQueue = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuClassifRule_Set8021dPriFieldDescriptor : 
        FieldDescriptor<byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_Set8021dPriFieldDescriptor():
            base("Set8021dPri", "Set8021d Pri", "Should always be set to 0xFF")
        {
        }

        public override byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.Set8021dPri;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, byte value)
        {
            parent.Set8021dPri = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuClassifRule_ClausesCountFieldDescriptor :
        FieldDescriptor<byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_ClausesCountFieldDescriptor() :
            base("ClausesCount", "Clauses Count", "Number of elements in Clauses")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.ClausesCount;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuClassifRule_ClausesFieldDescriptor :
        FieldDescriptor<BoundedList<TelbezoOnuClassifClause>, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_ClausesFieldDescriptor() :
            base("Clauses", "Clauses", "Rule clauses")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoOnuClassifClause>(
                null,
                8,
                new TelbezoOnuClassifRule_ClausesCountFieldDescriptor(),
                null);
        }

        public override BoundedList<TelbezoOnuClassifClause> GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.Clauses;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, BoundedList<TelbezoOnuClassifClause> value)
        {
            parent.Clauses = value;
        }
    }
}
