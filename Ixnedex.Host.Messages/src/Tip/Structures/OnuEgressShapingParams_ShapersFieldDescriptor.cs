/*
 * Exposes the shaping parameters' Shapers list to the field framework. GetListInfo links the list
 * to its ShapersCount descriptor, and assignments go through the property, so a replacement list
 * must be non-null and carry matching entry bounds.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OnuEgressShapingParams_ShapersFieldDescriptor : FieldDescriptor<BoundedList<OnuEgressShaper>, OnuEgressShapingParams>
    {
		public OnuEgressShapingParams_ShapersFieldDescriptor() : base("Shapers", "Shapers", "Egress shapers")
		{
		}


		public override IListFieldInfo GetListInfo()
		{
			// The count descriptor is the only non-null argument, pairing the list with the field
			// that reports its length.
			return new ListFieldInfo<OnuEgressShaper>(null, null,
			        new OnuEgressShapingParams_ShapersCountFieldDescriptor(), null);
		}


		public override BoundedList<OnuEgressShaper> GetValue(OnuEgressShapingParams parent)
		{
			return parent.Shapers;
		}

		public override void SetValue(OnuEgressShapingParams parent, BoundedList<OnuEgressShaper> value)
		{
			parent.Shapers = value;
		}


    }
}
