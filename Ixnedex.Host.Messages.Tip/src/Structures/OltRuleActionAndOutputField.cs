using System;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents a Olt Rule Action And Output Field as a packable object.
    /// </summary>
    public sealed class OltRuleActionAndOutputField : OltRuleAction, IEquatable<OltRuleActionAndOutputField> {
#region Class declarations (cut-past if you are modifying code manually
#region Member Fields
        /// <summary>
        /// OperandAndValue field for the OltRuleActionAndOutputField class.
        /// Backing store for the public OperandAndValue property.
        /// </summary>
        /// <remarks>
        /// Operand type and value to and with the output field.</remarks>
        private OltRuleFieldOperandValue operandAndValue;
#endregion //Member Fields
#region Constructors
        /// <summary>
        /// Initializes a new instance of the OltRuleActionAndOutputField class.
        /// </summary>
        public OltRuleActionAndOutputField()
        {
            // A default operand is created so that OperandAndValue is never null, which Pack,
            // Equals and the length calculation all rely on.
            operandAndValue = new OltRuleFieldOperandValueVlan0Tpid();
            // This goes through base.Action to bypass the validating override.
            base.Action = OltRuleCmd.AndOutputField;
        }
        /// <summary>
        /// Initializes a new instance of the OltRuleActionAndOutputField class.
        /// </summary>
        public OltRuleActionAndOutputField(OltRuleFieldOperandValue operandAndValue) : this() {
            OperandAndValue = operandAndValue;
        }
#endregion //Constructors
#region Properties
        /// <summary>
        /// Gets or sets the 'OperandAndValue' field for the OltRuleActionAndOutputField class.
        /// </summary>
        /// <value>Operand type and value to and with the output field.</value>
        public OltRuleFieldOperandValue OperandAndValue {
            get {
                return operandAndValue;
            }
            set
            {
                // Null is rejected here so that the non-null invariant set up by the constructor
                // holds.
                if(value == null) { throw new ArgumentNullException(); }
                operandAndValue = value;
            }
        }

		/// <summary>
        /// Gets the 'Action' or classifier field for the OltRuleActionAndOutputField class.
        /// </summary>
		public override OltRuleCmd Action
        {
            get {
                return base.Action;
            }
            set
            {
                if(value != OltRuleCmd.AndOutputField) {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AndOutputField");
                }
            }
        }
#endregion //Properties
#region Methods
        /// <summary>
        /// Determines whether the specified OltRuleActionAndOutputField instance is equal to another.
        /// </summary>
        /// <param name="other">The OltRuleActionAndOutputField instance to compare with this instance.</param>
        /// <returns>True if other is equal to this instance; otherwise, false.</returns>
        public bool Equals(OltRuleActionAndOutputField other) {
            if((object)other == null) {
                return false;
            }
			// Operand comparison relies on the equality defined by the operand type, after the
			// base classifier check.
			return
				base.Equals(other) &&
				OperandAndValue.Equals(other.OperandAndValue);
        }
        public override bool Equals(OltRuleAction other)
        {
            if((object)other == null || !typeof(OltRuleActionAndOutputField).IsAssignableFrom(other.GetType())) {
                return false;
            }
            return Equals((OltRuleActionAndOutputField)other);        }

        /// <summary>
        /// Packs the OltRuleActionAndOutputField using the supplied BinaryWriter.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            // The operand writes its own bytes. Their count must agree with its GetByteLength for
            // the total length to be right.
            OperandAndValue.Pack(writer);
        }
        /// <summary>
        /// Creates a strongly-typed copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public OltRuleActionAndOutputField CloneSpecific() {
			var clone = new OltRuleActionAndOutputField();
			
			// The operand is cloned, so the copy shares no mutable operand with the source.
			clone.OperandAndValue = (OltRuleFieldOperandValue)OperandAndValue.Clone();
            return clone;
		}
        /// <summary>
        /// Gets the byte length of the data following the length byte itself.
        /// </summary>
        /// <returns>The number of bytes in the structure, excluding the
        /// length byte itself and any preceding structure type bytes, but
        /// including any 'Unparsed Bytes'.</returns>
        protected override int GetSpecificByteLength() {
            int len = 0;
            // The length varies with the concrete operand type. It is not a fixed size.
            len += operandAndValue.GetByteLength(); // OperandAndValue (Type: OltRuleFieldOperandValue (SSF))

            return len;
        }

        /// <summary>
        /// Unpacks the specific fields of the OltRuleActionAndOutputField using the supplied BinaryReader.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            // The operand's static unpack chooses its concrete type from the bytes inside this
            // action's window.
            OperandAndValue = OltRuleFieldOperandValue.StaticUnpack(reader);
            // Any bytes left in the window after the operand are kept as unparsed bytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
		public override object Clone() {
			return CloneSpecific();
		}
#endregion //Methods
#endregion //Class declarations
    }

}
