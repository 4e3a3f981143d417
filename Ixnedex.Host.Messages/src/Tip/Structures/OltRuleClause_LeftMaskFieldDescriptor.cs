/*
 * Exposes a rule clause's LeftMask, a count of bits to mask off the left, as a byte field backed
 * by the clause's property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OltRuleClause_LeftMaskFieldDescriptor : FieldDescriptor<byte, OltRuleClause>
    {
		public OltRuleClause_LeftMaskFieldDescriptor() : base("LeftMask", "Left Mask", "Number of bits to mask off the left of the value")
		{
		}


		public override byte GetValue(OltRuleClause parent)
		{
			return parent.LeftMask;
		}

		public override void SetValue(OltRuleClause parent, byte value)
		{
			parent.LeftMask = value;
		}


    }
}
