/*
 * Exposes ShapersCount to the field framework as a read-only byte field, because the count comes
 * from the list and has no setter.
 */
using Ixnedex.Host.MessageFramework;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OnuEgressShapingParams_ShapersCountFieldDescriptor : FieldDescriptor<byte, OnuEgressShapingParams>
    {
		public OnuEgressShapingParams_ShapersCountFieldDescriptor() : base("ShapersCount", "Shapers Count", "Number of elements in Shapers")
		{
		}

		/// <summary>
		/// Returning false tells the framework not to write this field, which is why there is no
		/// SetValue override.
		/// </summary>
		public override bool CanSetValue
		{
			get	{ return false; }
		}


		public override byte GetValue(OnuEgressShapingParams parent)
		{
			return parent.ShapersCount;
		}



    }
}
