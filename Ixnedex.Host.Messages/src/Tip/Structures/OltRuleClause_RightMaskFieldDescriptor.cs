/*
 * Exposes a rule clause's RightMask, a count of bits to mask off the right, as a byte field backed
 * by the clause's property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OltRuleClause_RightMaskFieldDescriptor : FieldDescriptor<byte, OltRuleClause>
    {
		public OltRuleClause_RightMaskFieldDescriptor() : base("RightMask", "Right Mask", "Number of bits to mask off the right of the value")
		{
		}


		public override byte GetValue(OltRuleClause parent)
		{
			return parent.RightMask;
		}

		public override void SetValue(OltRuleClause parent, byte value)
		{
			parent.RightMask = value;
		}


    }
}
