/*
 * Implements the AddOutputField rule action: an OltRuleAction whose Action is pinned to
 * AddOutputField and whose only payload is one OltRuleFieldOperandValue. Packing, sizing, cloning
 * and equality all delegate to that nested operand. Unpacking builds the operand with
 * OltRuleFieldOperandValue.StaticUnpack, then keeps whatever remains in the stream as unparsed
 * bytes. A descriptor pair exposes the operand as a single read/write field.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltRuleActionAddOutputField
        : OltRuleAction
        , IEquatable<OltRuleActionAddOutputField>
    {
        /// <summary>
        /// Never null: the constructor fills it with an OltRuleFieldOperandValueVlan0Tpid instance
        /// and the setter rejects null.
        /// </summary>
        private OltRuleFieldOperandValue operandAndValue;
        
        public OltRuleActionAddOutputField()
            : base()
        {
            operandAndValue = new OltRuleFieldOperandValueVlan0Tpid();
            // Sets the classifier through the base setter, since the override below stores
            // nothing.
            base.Action = OltRuleCmd.AddOutputField;
        }
        
        public OltRuleActionAddOutputField(OltRuleFieldOperandValue operandAndValue)
            : this()
        {
            this.OperandAndValue = operandAndValue;
        }
  
        public OltRuleFieldOperandValue OperandAndValue
        {
            get
            {
                return operandAndValue;
            }
            set
            {
                if (value == this.OperandAndValue)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                operandAndValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OperandAndValue"));
            }
        }

        public override OltRuleCmd Action
        {
            get
            {
                return base.Action;
            }
            set
            {
                // AddOutputField is already the value, so a valid assignment is a no-op; anything
                // else throws.
                if (value != OltRuleCmd.AddOutputField)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AddOutputField");
            }
        }
        
        public bool Equals(OltRuleActionAddOutputField other)
        {
            if (other == null) return false;

            return 
                base.Equals(other) 
                
                && this.OperandAndValue.Equals(other.OperandAndValue)
                
                ;
        }
        
        /// <summary>
        /// Type-checks the base-typed argument and defers to the typed Equals, so other rule action
        /// types compare unequal.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            return other != null && typeof(OltRuleActionAddOutputField).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionAddOutputField)(other));
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
                        // The operand packs itself after the base part, so its own layout
                        // determines the rest of the record.
                        this.OperandAndValue.Pack(writer);
                                }
        
        public OltRuleActionAddOutputField CloneSpecific()
        {
            var retVal = new OltRuleActionAddOutputField();
                // Clone returns object, hence the cast back to OltRuleFieldOperandValue.
                retVal.OperandAndValue = (OltRuleFieldOperandValue)this.OperandAndValue.Clone();
                        return retVal;
        }
        
        protected override int GetSpecificByteLength()
        {
            var retVal = 0;
                // This action's own part is exactly the operand's byte length.
                retVal += this.OperandAndValue.GetByteLength();
                        return retVal;
        }
        
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
                                {
                // Only MessageUnpackException is caught; it is rethrown as one for OperandAndValue
                // that carries the inner FailurePath, so the error points into the nested field.
                // Other exceptions pass through unchanged.
                try { this.OperandAndValue = OltRuleFieldOperandValue.StaticUnpack(reader); }
                 catch (MessageUnpackException muex) { throw new MessageUnpackException("OperandAndValue", muex.FailurePath); }
            }
                        // Everything from the current position to the end of the stream is kept in
                        // unparsedBytes, so trailing data after the operand is retained rather
                        // than dropped; this relies on BaseStream.Length and Position, which need
                        // a seekable stream.
                        unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        #region ICloneable Support
        public override object Clone()
        {
            return this.CloneSpecific();
        }
        #endregion
    }

    internal class OltRuleActionAddOutputFieldDescriptor : StructureDescriptor<OltRuleActionAddOutputField>
    {
        public OltRuleActionAddOutputFieldDescriptor()
            : base(
                "OltRuleActionAddOutputField",
                "OLT Rule Action Add Output Field",
                "OLT rule action for 'AddOutputField'",
                Categories.Classification,
                null
            )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
                            return new IFieldDescriptor[] {
                    new OltRuleActionAddOutputField_OperandAndValueFieldDescriptor(),
                                };
        }
    }

    internal class OltRuleActionAddOutputField_OperandAndValueFieldDescriptor : FieldDescriptor<OltRuleFieldOperandValue, OltRuleActionAddOutputField>
    {
        public OltRuleActionAddOutputField_OperandAndValueFieldDescriptor()
            : base(
                "OperandAndValue",
                "Operand And Value",
                "The operand/field to affect with the rule, plus the value to apply"
            )
        {
        }

        public override OltRuleFieldOperandValue GetValue(OltRuleActionAddOutputField parent) { return parent.OperandAndValue; }
        public override void SetValue(OltRuleActionAddOutputField parent, OltRuleFieldOperandValue value) { parent.OperandAndValue = value; }
    }
}
