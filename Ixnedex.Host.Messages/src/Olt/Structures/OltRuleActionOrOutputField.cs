using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Or successful matching of classifier. Determines how the classifier handles the copied field (or constant if
    /// there's no copy).
    /// </summary>
    public class OltRuleActionOrOutputField : OltRuleAction, IEquatable<OltRuleActionOrOutputField>
    {
        #region Private Fields

        /// <summary>
        /// Always non-null. The constructor sets a default operand, and the setter rejects null.
        /// </summary>
        private OltRuleFieldOperandValue operandAndValue; // Action operand (field copy) and value to be used in conjunction with operand.

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public OltRuleActionOrOutputField()
        {
            // A default operand is created so Pack and GetSpecificByteLength work before any
            // operand is assigned.
            operandAndValue = new OltRuleFieldOperandValueVlan0Tpid();
            // The command is fixed on the base class here, because the overridden Action setter
            // never stores a value.
            base.Action = OltRuleCmd.OrOutputField;
        }

        /// <summary>
        /// OltRuleActionOrOutputField constructor.
        /// </summary>
        public OltRuleActionOrOutputField(OltRuleFieldOperandValue operandAndValue)
            : this()
        {
            OperandAndValue = operandAndValue;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Action operand (field copy) and value to be used in conjunction with operand.
        /// </summary>
        public OltRuleFieldOperandValue OperandAndValue
        {
            get
            {
                return operandAndValue;
            }

            set
            {
                if (value == OperandAndValue)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                operandAndValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OperandAndValue"));
            }
        }

        /// <summary>
        /// Action to be taken on the packet if the rule is satisfied.
        /// </summary>
        public override OltRuleCmd Action
        {
            get
            {
                return base.Action;
            }

            set
            {
                // The only accepted value is OrOutputField, which is already set. Any other value
                // throws, and nothing is stored either way.
                if (value != OltRuleCmd.OrOutputField)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OrOutputField");
                }
            }
        }

        #endregion Properties

        #region Methods

        #region Overrides

        /// <summary>
        /// Checks for equality between this and another OltRuleActionOrOutputField
        /// </summary>
        /// <param name="other">The other OltRuleActionOrOutputField to test</param>
        /// <returns>True if this and other are equal</returns>
        public bool Equals(OltRuleActionOrOutputField other)
        {
            if (other == null)
            {
                return false;
            }

            // Both the base action fields and the operand must match.
            return base.Equals(other) && OperandAndValue.Equals(other.OperandAndValue);
        }

        /// <summary>
        /// Checks for equality between this and another OltRuleAction
        /// </summary>
        /// <param name="other">The other OltRuleAction to test</param>
        /// <returns>True if this and other are equal</returns>
        public override bool Equals(OltRuleAction other)
        {
            if (other == null)
            {
                return false;
            }

            // This checks the runtime type before the cast, so a different OltRuleAction subtype
            // returns false instead of throwing.
            return typeof(OltRuleActionOrOutputField).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionOrOutputField)other);
        }

        /// <summary>
        /// Writes an olt_rule_action_or_output_field to binary
        /// </summary>
        /// <param name="writer">The writer to send the binary output to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields go first and the operand after. Unpacking relies on that order.
            base.Pack(writer);
            OperandAndValue.Pack(writer);
        }

        /// <summary>
        /// Creates a copy of the current OltRuleActionOrOutputField object
        /// </summary>
        /// <returns>A copy of this OltRuleActionOrOutputField</returns>
        public OltRuleActionOrOutputField CloneSpecific()
        {
            OltRuleActionOrOutputField temp = new OltRuleActionOrOutputField();
            // The operand is cloned so the copy does not share a mutable operand with this object.
            temp.OperandAndValue = (OltRuleFieldOperandValue)OperandAndValue.Clone();
            return temp;
        }

        /// <summary>
        /// Get the length in bytes this object in isolation
        /// </summary>
        /// <returns>the length in bytes</returns>
        protected override int GetSpecificByteLength()
        {
            int result = 0;

            // This counts only the operand, which is this type's own part of the packed output.
            result += OperandAndValue.GetByteLength(); // OperandAndValue

            return result;
        }

        /// <summary>
        /// Reads in an olt_rule_action_or_output_field from a binary stream
        /// </summary>
        /// <param name="reader">The reader to pull the olt_rule_action_or_output_field from</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // StaticUnpack chooses the concrete operand type from the stream. Failures are
                // re-thrown with "OperandAndValue" prepended to the failure path.
                OperandAndValue = OltRuleFieldOperandValue.StaticUnpack(reader);
            }
            catch (MessageUnpackException mue)
            {
                throw new MessageUnpackException("OperandAndValue", mue.FailurePath);
            }

            // Every byte left in the stream is consumed and kept as unparsed data, so this must be
            // the last read.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a copy of this specific object since this object is within a class that
        /// doesn't know this object's type
        /// </summary>
        /// <returns>A copy of this OltRuleActionOrOutputField</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion Overrides

        #endregion Methods
    }
}
