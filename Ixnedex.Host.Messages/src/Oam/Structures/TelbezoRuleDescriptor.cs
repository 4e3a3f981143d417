/*
 * Describes TelbezoRule to the message framework as six fields, plus a length-field link that
 * names Length as the rule's length field. GetFields lists Precedence, Length, Queue, PriMarking,
 * ClausesCount and Clauses, each backed by a descriptor that goes through the rule's properties.
 * Length and ClausesCount are read-only here, while Clauses is a list of classification clauses
 * tied to the ClausesCount descriptor.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    partial class TelbezoRuleDescriptor : StructureDescriptor<TelbezoRule>
    {
        /// <summary>
        /// TELBEZO Rule
        /// </summary>
        private class TelbezoRuleLengthFieldInfo : ILengthFieldInfo
        {
            IFieldDescriptor ILengthFieldInfo.Field
            {
                get
                {
                    // A new Length descriptor is made on each read, so callers get a separate
                    // instance every time.
                    return new TelbezoRule_LengthFieldDescriptor();
                }
            }
            int ILengthFieldInfo.Add
            {
                get
                {
                    return 0;
                }
            }
            LengthFieldOptions ILengthFieldInfo.Options
            {
                get
                {
                    return LengthFieldOptions.None;
                }
            }
            IList<byte> ILengthFieldInfo.GetUnparsedBytes(object parent)
            {
                // The parent is cast to TelbezoRule, so any other object type throws
                // InvalidCastException and null throws NullReferenceException. The bytes come from
                // the rule's own GetUnparsedBytes.
                return ((TelbezoRule)parent).GetUnparsedBytes();
            }
        }

        /// <summary>
        /// Passes a new length-field info object so the framework can find the Length field and the
        /// rule's unparsed bytes.
        /// </summary>
        public TelbezoRuleDescriptor()
            : base(
                "TelbezoRule",
                "TELBEZO Rule",
                "",
                Categories.Misc,
                new TelbezoRuleLengthFieldInfo())
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Length sits second and ClausesCount sits directly before Clauses. A fresh array and
            // fresh descriptors are built on each call.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new TelbezoRule_PrecedenceFieldDescriptor(),
                new TelbezoRule_LengthFieldDescriptor(),
                new TelbezoRule_QueueFieldDescriptor(),
                new TelbezoRule_PriMarkingFieldDescriptor(),
                new TelbezoRule_ClausesCountFieldDescriptor(),
                new TelbezoRule_ClausesFieldDescriptor(),
            };
            return fields;
        }
    }

    partial class TelbezoRule_PrecedenceFieldDescriptor : FieldDescriptor<byte, TelbezoRule>
    {
        /// <summary>
        /// Precedence
        /// </summary>
        public TelbezoRule_PrecedenceFieldDescriptor()
            : base(
                "Precedence",
                "Precedence",
                "")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override byte GetValue(TelbezoRule parent)
        {
            return parent.Precedence;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoRule parent, byte value)
        {
            // Any byte is passed unchanged to the rule's Precedence property.
            parent.Precedence = value;
        }

        
    }

    partial class TelbezoRule_LengthFieldDescriptor : FieldDescriptor<byte, TelbezoRule>
    {
        /// <summary>
        /// Length
        /// </summary>
        public TelbezoRule_LengthFieldDescriptor()
            : base(
                "Length",
                "Length",
                "")
        {

        }

        /// <summary>
        /// Length reports CanSetValue as false and overrides no SetValue, so the framework can read
        /// it but not assign it.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets the value.
        /// </summary>
        public override byte GetValue(TelbezoRule parent)
        {
            // The value comes straight from the rule's Length property.
            return parent.Length;
        }
    
    }

    partial class TelbezoRule_QueueFieldDescriptor : FieldDescriptor<byte, TelbezoRule>
    {
        /// <summary>
        /// Queue
        /// </summary>
        public TelbezoRule_QueueFieldDescriptor()
            : base(
                "Queue",
                "Queue",
                "")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override byte GetValue(TelbezoRule parent)
        {
            return parent.Queue;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoRule parent, byte value)
        {
            // Passes the byte straight to the rule's Queue property.
            parent.Queue = value;
        }

        
    }

    partial class TelbezoRule_PriMarkingFieldDescriptor : FieldDescriptor<byte, TelbezoRule>
    {
        /// <summary>
        /// Pri Marking
        /// </summary>
        public TelbezoRule_PriMarkingFieldDescriptor()
            : base(
                "PriMarking",
                "Pri Marking",
                "")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override byte GetValue(TelbezoRule parent)
        {
            return parent.PriMarking;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoRule parent, byte value)
        {
            // PriMarking is set through the rule's property, with no check here.
            parent.PriMarking = value;
        }

        
    }

    partial class TelbezoRule_ClausesCountFieldDescriptor : FieldDescriptor<byte, TelbezoRule>
    {
        /// <summary>
        /// Clauses Count
        /// </summary>
        public TelbezoRule_ClausesCountFieldDescriptor()
            : base(
                "ClausesCount",
                "Clauses Count",
                "")
        {

        }

        /// <summary>
        /// Like Length, ClausesCount is read-only for the framework, with CanSetValue false and no
        /// SetValue.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets the value.
        /// </summary>
        public override byte GetValue(TelbezoRule parent)
        {
            // Reads the count from the rule as a byte.
            return parent.ClausesCount;
        }
    
    }

    partial class TelbezoRule_ClausesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuClassifClauseBase>, TelbezoRule>
    {
        /// <summary>
        /// Clauses
        /// </summary>
        public TelbezoRule_ClausesFieldDescriptor()
            : base(
                "Clauses",
                "Clauses",
                "")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // No bounds are given, and a new ClausesCount descriptor is passed in the third slot,
            // which links the Clauses list to that field.
            return new ListFieldInfo<TelbezoOnuClassifClauseBase>(null, null, new TelbezoRule_ClausesCountFieldDescriptor(), null);
        }

            /// <summary>
        /// Gets the value.
        /// </summary>
        public override BoundedList<TelbezoOnuClassifClauseBase> GetValue(TelbezoRule parent)
        {
            // Returns the rule's list of clauses, whose entries are TelbezoOnuClassifClauseBase
            // variants such as the NxtHdr clause.
            return parent.Clauses;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoRule parent, BoundedList<TelbezoOnuClassifClauseBase> value)
        {
            // Hands the list to the rule's Clauses property, which decides whether it is accepted.
            parent.Clauses = value;
        }

        
    }
}
