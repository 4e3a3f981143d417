/*
 * Models OLT rule actions and the field operands they act on as class hierarchies that AutoPacker
 * unpacks by classifier. Each operand-value subclass is tagged with the OltRuleFieldOperand it
 * represents and sets that same operand in its constructor, so the tag and the packed operand
 * agree; actions follow the same scheme through OltRuleActionClassifierAttribute on the action
 * field. GetLength adds each subclass's value size to the base's 1, and
 * OltRuleActionAndOutputField copies that total into its length field. Equals in each subclass
 * checks its own value and then the base fields.
 */
using System;
using AutoPacker;

namespace OltMessages
{
    /// <summary>
    /// Applied to OltRuleAction subclasses to name the OltRuleActions value each one handles; the
    /// argument goes to the ObjectClassifierAttribute base.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class OltRuleActionClassifierAttribute : ObjectClassifierAttribute
    {
        public OltRuleActionClassifierAttribute(object classifier)
            : base(classifier) { }

        public OltRuleActionClassifierAttribute()
        { }
    }

    /// <summary>
    /// Applied to OltRuleFieldOperandValue subclasses to name the OltRuleFieldOperand each one
    /// handles.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class OltRuleFieldOperandValueClassifierAttribute : ObjectClassifierAttribute
    {
        public OltRuleFieldOperandValueClassifierAttribute(object classifier)
            : base(classifier) {}

        public OltRuleFieldOperandValueClassifierAttribute()
        { }
    }

    [ClassifiedUnpack]
    public class OltRuleFieldOperandValue : AutoPackable, IUsesClassifier
    {
        [ClassifiedBy(typeof(OltRuleFieldOperandValueClassifierAttribute))]
        [MessageField(PackAttributes.Initial)]
        public OltRuleFieldOperand operand;

        /// <summary>
        /// The base counts 1 for the operand; subclasses add 1 for a byte value or 2 for a ushort
        /// value, so a VID operand reports 3 and a CoS operand 2.
        /// </summary>
        public virtual byte GetLength()
        {
            return 1;
        }

        /// <summary>
        /// Compares only the operand; subclasses also compare their own value field before
        /// deferring here.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValue)
            {
                OltRuleFieldOperandValue c = (OltRuleFieldOperandValue)obj;
                return operand.Equals(c.operand);
            }
            return false;
        }

        /// <summary>
        /// The hash comes from the ToString text, and every subclass reuses it through
        /// base.GetHashCode().
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
    
    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan0Tpid)]
    public class OltRuleFieldOperandValueVlan0Tpid : OltRuleFieldOperandValue
    {
        [MessageField(PackAttributes.Initial)]
        public ushort tpid;

        /// <summary>
        /// Setting operand here keeps it matching the classifier tag above, so a new instance packs
        /// the operand its class stands for.
        /// </summary>
        public OltRuleFieldOperandValueVlan0Tpid()
        {
            this.operand = OltRuleFieldOperand.Vlan0Tpid;
        }

        /// <summary>
        /// The sum is worked out as int and then cast to byte: 2 for the ushort TPID plus 1 gives
        /// 3.
        /// </summary>
        public override byte GetLength()
        {
            return (byte)(2 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan0Tpid)
            {
                OltRuleFieldOperandValueVlan0Tpid c = (OltRuleFieldOperandValueVlan0Tpid)obj;
                // The type test rejects other subclasses even when their operand matches;
                // base.Equals then compares operand.
                return tpid.Equals(c.tpid) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan0Cos)]
    public class OltRuleFieldOperandValueVlan0Cos : OltRuleFieldOperandValue
    {
        /// <summary>
        /// CoS is a byte, so this class adds 1 rather than 2 in GetLength.
        /// </summary>
        [MessageField(PackAttributes.Initial)]
        public byte cos;

        public OltRuleFieldOperandValueVlan0Cos()
        {
            this.operand = OltRuleFieldOperand.Vlan0Cos;
        }

        public override byte GetLength()
        {
            return (byte)(1 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan0Cos)
            {
                OltRuleFieldOperandValueVlan0Cos c = (OltRuleFieldOperandValueVlan0Cos)obj;
                return cos.Equals(c.cos) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan0Vid)]
    public class OltRuleFieldOperandValueVlan0Vid : OltRuleFieldOperandValue
    {
        [MessageField(PackAttributes.Initial)]
        public ushort vid;

        public OltRuleFieldOperandValueVlan0Vid()
        {
            this.operand = OltRuleFieldOperand.Vlan0Vid;
        }

        public override byte GetLength()
        {
            return (byte)(2 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan0Vid)
            {
                OltRuleFieldOperandValueVlan0Vid c = (OltRuleFieldOperandValueVlan0Vid)obj;
                return vid.Equals(c.vid) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    
    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan0CosAndVid)]
    public class OltRuleFieldOperandValueVlan0CosAndVid : OltRuleFieldOperandValue
    {
        /// <summary>
        /// One ushort value for the combined CoS and VID operand, counted as 2 bytes by GetLength.
        /// </summary>
        [MessageField(PackAttributes.Initial)]
        public ushort value;

        public OltRuleFieldOperandValueVlan0CosAndVid()
        {
            this.operand = OltRuleFieldOperand.Vlan0CosAndVid;
        }

        public override byte GetLength()
        {
            return (byte)(2 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan0CosAndVid)
            {
                OltRuleFieldOperandValueVlan0CosAndVid c = (OltRuleFieldOperandValueVlan0CosAndVid)obj;
                return value.Equals(c.value) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// The VLAN 1 classes mirror the VLAN 0 ones above field for field, differing only in the
    /// operand they set and are tagged with.
    /// </summary>
    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan1Tpid)]
    public class OltRuleFieldOperandValueVlan1Tpid : OltRuleFieldOperandValue
    {
        [MessageField(PackAttributes.Initial)]
        public ushort tpid;

        public OltRuleFieldOperandValueVlan1Tpid()
        {
            this.operand = OltRuleFieldOperand.Vlan1Tpid;
        }

        public override byte GetLength()
        {
            return (byte)(2 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan1Tpid)
            {
                OltRuleFieldOperandValueVlan1Tpid c = (OltRuleFieldOperandValueVlan1Tpid)obj;
                return tpid.Equals(c.tpid) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan1Cos)]
    public class OltRuleFieldOperandValueVlan1Cos : OltRuleFieldOperandValue
    {
        [MessageField(PackAttributes.Initial)]
        public byte cos;

        public OltRuleFieldOperandValueVlan1Cos()
        {
            this.operand = OltRuleFieldOperand.Vlan1Cos;
        }

        public override byte GetLength()
        {
            return (byte)(1 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan1Cos)
            {
                OltRuleFieldOperandValueVlan1Cos c = (OltRuleFieldOperandValueVlan1Cos)obj;
                return cos.Equals(c.cos) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan1Vid)]
    public class OltRuleFieldOperandValueVlan1Vid : OltRuleFieldOperandValue
    {
        [MessageField(PackAttributes.Initial)]
        public ushort vid;

        public OltRuleFieldOperandValueVlan1Vid()
        {
            this.operand = OltRuleFieldOperand.Vlan1Vid;
        }

        public override byte GetLength()
        {
            return (byte)(2 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan1Vid)
            {
                OltRuleFieldOperandValueVlan1Vid c = (OltRuleFieldOperandValueVlan1Vid)obj;
                return vid.Equals(c.vid) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.Vlan1CosAndVid)]
    public class OltRuleFieldOperandValueVlan1CosAndVid : OltRuleFieldOperandValue
    {
        [MessageField(PackAttributes.Initial)]
        public ushort value;

        public OltRuleFieldOperandValueVlan1CosAndVid()
        {
            this.operand = OltRuleFieldOperand.Vlan1CosAndVid;
        }

        public override byte GetLength()
        {
            return (byte)(2 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueVlan1CosAndVid)
            {
                OltRuleFieldOperandValueVlan1CosAndVid c = (OltRuleFieldOperandValueVlan1CosAndVid)obj;
                return value.Equals(c.value) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// The ToS value is a single byte, so GetLength reports 2.
    /// </summary>
    [OltRuleFieldOperandValueClassifier(OltRuleFieldOperand.IPv4ToS)]
    public class OltRuleFieldOperandValueIPv4ToS: OltRuleFieldOperandValue
    {
        [MessageField(PackAttributes.Initial)]
        public byte tos;

        public OltRuleFieldOperandValueIPv4ToS()
        {
            this.operand = OltRuleFieldOperand.IPv4ToS;
        }

        public override byte GetLength()
        {
            return (byte)(1 + base.GetLength());
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleFieldOperandValueIPv4ToS)
            {
                OltRuleFieldOperandValueIPv4ToS c = (OltRuleFieldOperandValueIPv4ToS)obj;
                return tos.Equals(c.tos) && base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Base action type: action selects the subclass through OltRuleActionClassifierAttribute, and
    /// length is filled by subclasses from their payload, as OltRuleActionAndOutputField does with
    /// GetLength.
    /// </summary>
    public class OltRuleAction : AutoPackable, IUsesClassifier
    {
        [ClassifiedBy(typeof(OltRuleActionClassifierAttribute))]
        [MessageField(PackAttributes.Initial)]
        public OltRuleActions action;

        /// <summary>
        /// Tagged Value, unlike action, which is Initial; Equals compares both.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        public byte length;

        public override bool Equals(object obj)
        {
            if (obj is OltRuleAction)
            {
                OltRuleAction c = obj as OltRuleAction;
                return action == c.action &&
                    c.length == length;
            }

            return false;
        }

        /// <summary>
        /// Same ToString-based hash as OltRuleFieldOperandValue; the subclass reuses it through
        /// base.GetHashCode().
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Tagged with OutputFieldAnd, and both constructors set action to that same value, keeping the
    /// tag and the packed action equal.
    /// </summary>
    [OltRuleActionClassifier(OltRuleActions.OutputFieldAnd)]
    public class OltRuleActionAndOutputField : OltRuleAction
    {
        /// <summary>
        /// Holds one operand value of any OltRuleFieldOperandValue subclass; its concrete type
        /// decides how many bytes length counts.
        /// </summary>
        [MessageField(PackAttributes.Initial)]
        public OltRuleFieldOperandValue operandAndValue;
        
        /// <summary>
        /// The parameterless constructor defaults to a VLAN 0 CoS operand, so length starts at 2 (1
        /// for the operand plus 1 for the byte CoS).
        /// </summary>
        public OltRuleActionAndOutputField()
            : this(new OltRuleFieldOperandValueVlan0Cos()) { }

        public OltRuleActionAndOutputField(OltRuleFieldOperandValue value)
        {
            this.action = OltRuleActions.OutputFieldAnd;
            this.operandAndValue = value;

            // With a null value, length keeps its default of 0 and operandAndValue stays null.
            if (value != null)
            {
                this.length = value.GetLength();
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleActionAndOutputField)
            {
                OltRuleActionAndOutputField c = (OltRuleActionAndOutputField)obj;
                // Compares the operand value first, which dispatches to the subclass Equals, then
                // action and length through the base.
                return operandAndValue.Equals(c.operandAndValue) && base.Equals(obj);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
