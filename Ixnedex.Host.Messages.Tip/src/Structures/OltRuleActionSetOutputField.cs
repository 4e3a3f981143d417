using System;
using System.IO;
using System.Collections.ObjectModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Specifies an OLT rule action of 'SetOutputField'
    /// </summary>
    public sealed class OltRuleActionSetOutputField : OltRuleAction, IEquatable<OltRuleActionSetOutputField>
    {
        /// <summary>
        /// The value's own type decides its size and encoding, so this action has no fixed length.
        /// </summary>
        private OltRuleFieldOperandValue operandAndValue;
        
        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetOutputField" />
        /// </summary>
        public OltRuleActionSetOutputField()
        {
            // Starts from a concrete operand value so the field is never null; Pack, Clone and
            // GetSpecificByteLength all rely on that.
            this.operandAndValue = new OltRuleFieldOperandValueVlan0Tpid();
            base.Action = OltRuleCmd.SetOutputField;
        }

        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetOutputField" /> with specified parameters
        /// </summary>
        /// <param name="operandAndValue">The operand/field to affect with the rule, plus the value to apply</param>
        public OltRuleActionSetOutputField(OltRuleFieldOperandValue operandAndValue)
            : this()
        {
            OperandAndValue = operandAndValue;
        }

        /// <summary>
        /// The operand/field to affect with the rule, plus the value to apply
        /// </summary>
        public OltRuleFieldOperandValue OperandAndValue
        {
            get { return this.operandAndValue; }
            set
            {
                // Null is refused here, which keeps the never-null rule the other members depend
                // on.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.operandAndValue = value;
            }
        }

        /// <summary>
        /// Action code of OLT rule action.  This must be SetOutputField and cannot be changed to any other value.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Only SetOutputField is accepted; any other code throws.
                if (value != OltRuleCmd.SetOutputField)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetOutputField");
                }
            }
        }

        /// <summary>
        /// Compares to another <see cref="OltRuleActionSetOutputField" />
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleActionSetOutputField" /> to compare</param>
        /// <returns>True if equal; otherwise, false.</returns>
        public bool Equals(OltRuleActionSetOutputField other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                {
                    // Equality is delegated to the operand value, so it depends on how that type
                    // compares.
                    if (this.OperandAndValue.Equals(other.OperandAndValue))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <see cref="IEquatable.Equals(object)" />
        public  override  bool Equals(OltRuleAction other)
        {
            // Matches this sealed type only.
            return (other != null) && (typeof(OltRuleActionSetOutputField).IsAssignableFrom(other.GetType())) && Equals((OltRuleActionSetOutputField)other);
        }

        /// <see cref="IStructure.Pack" />
   public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The operand value packs itself after the base header, so its own format sets the
            // layout that follows.
            this.OperandAndValue.Pack(writer);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public OltRuleActionSetOutputField CloneSpecific()
        {
            var clone = new OltRuleActionSetOutputField();

            // Clones the operand value rather than sharing it, so editing the copy leaves the
            // original untouched.
            clone.OperandAndValue = ((OltRuleFieldOperandValue)OperandAndValue.Clone());
            return clone;
        }

        /// <see cref="IStructure.GetByteLength" />
   protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            // The length is taken from the operand value, so it varies with the chosen operand
            // type.
            byteLength += OperandAndValue.GetByteLength(); // this.OperandAndValue
            return byteLength;
        }

        /// <see cref="IStructure.Unpack" />
   protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // StaticUnpack builds a new operand value from the stream, which may be of a different
            // concrete type from the default.
            this.OperandAndValue = OltRuleFieldOperandValue.StaticUnpack(reader);

            // Anything left after the operand value is kept as unparsed data.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
