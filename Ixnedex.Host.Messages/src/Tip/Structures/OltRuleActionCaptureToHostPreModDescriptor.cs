using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A class to describe the OltRuleActionCaptureToHostPreMod structure type
	/// </summary>
	class OltRuleActionCaptureToHostPreModDescriptor : StructureDescriptor<OltRuleActionCaptureToHostPreMod>
	{
		/// <summary>
		/// Constructs a new OltRuleActionCaptureToHostPreModDescriptor
		/// </summary>
		public OltRuleActionCaptureToHostPreModDescriptor()
			: base("OltRuleActionCaptureToHostPreMod", "OLT Rule Action Capture To Host Pre Mod", "OLT rule action for 'CaptureToHostPreMod'", Categories.Classification, null)
		{
		}

		/// <summary>
		/// Gets all of the fields that make up this structure type
		/// </summary>
		/// <returns>An enumerator for <see cref="IFieldDescriptor"/>s</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Empty because this action carries no fields beyond the base action.
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
