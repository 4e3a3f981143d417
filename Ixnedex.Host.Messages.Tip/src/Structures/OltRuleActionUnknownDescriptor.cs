/*
 * Describes OltRuleActionUnknown, the action whose command is (OltRuleCmd)0, to the message
 * framework. It lists no fields, so any bytes after the action header stay in the action's
 * unparsed bytes and are not exposed here.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OltRuleActionUnknownDescriptor :
		StructureDescriptor<OltRuleActionUnknown>
	{
		public override string ShortName
		{
			get { return "OltRuleActionUnknown"; }
		}

		public override string LongName
		{
			get { return "OLT Rule Action Unknown";}
		}

		public override string Description
		{
			get { return "Unknown rule action provisioning";}
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[0]
			{
			};
			return fields;
		}

		#region Inner Field Types

		#endregion
	}
}
