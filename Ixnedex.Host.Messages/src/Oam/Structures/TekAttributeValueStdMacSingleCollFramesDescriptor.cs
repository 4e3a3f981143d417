/*
 * Describes the TekAttributeValueStdMacSingleCollFrames structure to the message framework as a
 * single unsigned 64-bit field named Value. The field descriptor reads and writes Value on the
 * parent instance. It reports presence through the parent's HasValue, so whether Value appears is
 * decided by that structure.
 */
#pragma warning disable 1591 // Ignore missing XML Comment warnings

using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{ 
internal class TekAttributeValueStdMacSingleCollFramesDescriptor : StructureDescriptor<TekAttributeValueStdMacSingleCollFrames>
{
	public TekAttributeValueStdMacSingleCollFramesDescriptor()
		: base("TekAttributeValueStdMacSingleCollFrames", "Tek Attribute Value Std MAC Single Coll Frames", "", Categories.Misc, null)
	{
	}

	public override IEnumerable<IFieldDescriptor > GetFields()
	{
		return new IFieldDescriptor []
		{
			new TekAttributeValueStdMacSingleCollFrames_ValueFieldDescriptor(),
		};
	}
}

internal class TekAttributeValueStdMacSingleCollFrames_ValueFieldDescriptor : FieldDescriptor<System.UInt64, TekAttributeValueStdMacSingleCollFrames>
{
	public TekAttributeValueStdMacSingleCollFrames_ValueFieldDescriptor()
		: base("Value", "Value", "")
	{
	}

	public override System.UInt64 GetValue(TekAttributeValueStdMacSingleCollFrames parent)
	{
		return parent.Value;
	}

	public override void SetValue(TekAttributeValueStdMacSingleCollFrames parent, System.UInt64 value)
	{
		parent.Value = value;
	}

	/// <summary>
	/// Presence comes from the parent's HasValue, not from any test in this descriptor.
	/// </summary>
	public override bool GetHasValue(TekAttributeValueStdMacSingleCollFrames parent)
	{
		return parent.HasValue;
	}
}

}
