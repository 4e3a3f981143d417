/*
 * Holds one 16-bit TPID value for a classification rule whose operand is fixed to Vlan1Tpid, and
 * writes it after whatever the base class packs. The constructor sets the operand through the base
 * setter, and the overridden Operand setter rejects any other operand. Equals, Clone, Pack and
 * Unpack each handle the single Tpid field. A nested descriptor exposes that field to the
 * framework, so edits made through it go through the notifying property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltRuleFieldOperandValueVlan1Tpid : OltRuleFieldOperandValue,
                        IEquatable<OltRuleFieldOperandValueVlan1Tpid>
    {

        /// <summary>
        /// Starts at 0 and changes only through the Tpid setter, so listeners are always notified.
        /// </summary>
        private ushort tpid;
        public OltRuleFieldOperandValueVlan1Tpid()
        {
            tpid = 0;
            // Written through base.Operand because the overriding setter below only validates and
            // never stores, so assigning this.Operand would leave the base value unset.
            base.Operand = OltRuleFieldOperand.Vlan1Tpid;
        }

        public OltRuleFieldOperandValueVlan1Tpid(ushort tpid)
                : this()
        {
            this.Tpid = tpid;
        }

        public ushort Tpid
        {
            get { return tpid; }
            set
            {
                // Skips the assignment and the PropertyChanged event when the value is unchanged;
                // setting 5 twice raises one event.
                if (value == this.Tpid) return;
                tpid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tpid"));
            }
        }

        public override OltRuleFieldOperand Operand
        {
            get
            {
                return base.Operand;
            }
            // Accepts only Vlan1Tpid and then does nothing, since the operand is already set; any
            // other value throws.
            set
            {
                if (value != OltRuleFieldOperand.Vlan1Tpid)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from Vlan1Tpid");
                }
            }
        }
        


        public bool Equals(OltRuleFieldOperandValueVlan1Tpid other)
        {
            if (other == null)
                return false;
            // The shared base fields must match before the TPID values are compared.
            if (!base.Equals(other))
                return false;
            return Tpid.Equals(other.Tpid);
        }

        public override bool Equals(OltRuleFieldOperandValue other)
        {
            // Returns true only when the other value is this type or a subclass and the typed
            // overload agrees; null or a value of another operand type gives false.
            return other != null &&
                   typeof (OltRuleFieldOperandValueVlan1Tpid)
                           .IsAssignableFrom(other.GetType()) &&
                           Equals((OltRuleFieldOperandValueVlan1Tpid) other);
        }


        public override void Pack(BinaryWriter writer)
        {
            // Base fields come first, then the TPID as two bytes in BinaryWriter's little-endian
            // order.
            base.Pack(writer);
            writer.Write(Tpid);
        }

        public OltRuleFieldOperandValueVlan1Tpid CloneSpecific()
        {
            // The default constructor already sets the operand, so only Tpid needs copying.
            OltRuleFieldOperandValueVlan1Tpid message = new OltRuleFieldOperandValueVlan1Tpid();
            message.Tpid = Tpid;
            return message;
        }

        /// <summary>
        /// Counts only the two bytes this type adds after the base fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int total = 0;
            total += 2; // field Tpid
            return total;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any read failure, such as fewer than two bytes left, becomes a
                // MessageUnpackException naming Tpid.
                Tpid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Tpid");
            }
        }

       
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class OltRuleFieldOperandValueVlan1TpidDescriptor 
            : StructureDescriptor<OltRuleFieldOperandValueVlan1Tpid>
    {
        public OltRuleFieldOperandValueVlan1TpidDescriptor()
            : base("OltRuleFieldOperandValueVlan1Tpid", "OLT Rule Field Operand Value Vlan1 Tpid",
                    "A value to operate on the 'Vlan1Tpid' operand type",
                    Categories.Classification, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleFieldOperandValueVlan1Tpid_TpidFieldDescriptor(), 
            };
        }


        private class OltRuleFieldOperandValueVlan1Tpid_TpidFieldDescriptor
                : FieldDescriptor<ushort, OltRuleFieldOperandValueVlan1Tpid>
        {
            public OltRuleFieldOperandValueVlan1Tpid_TpidFieldDescriptor() :
                base("Tpid", "Tpid", "The value to modify the TPID field with")
            {
            }
            public override ushort GetValue(OltRuleFieldOperandValueVlan1Tpid parent)
            {
                return parent.Tpid;
            }
            public override void SetValue(OltRuleFieldOperandValueVlan1Tpid parent, ushort value)
            {
                parent.Tpid = value;
            }
        }
    }
}
