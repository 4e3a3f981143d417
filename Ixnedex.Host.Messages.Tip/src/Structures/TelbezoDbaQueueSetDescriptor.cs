using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines all message fields and their types that make up a Tip.Structures.TelbezoDbaQueueSet
	/// </summary>
	internal sealed class TelbezoDbaQueueSetDescriptor : StructureDescriptor<TelbezoDbaQueueSet>
	{
		/// <summary>
		/// Access the ShortName of the TelbezoDbaQueueSet
		/// </summary>
		public override string ShortName
		{
			get { return "TelbezoDbaQueueSet"; }
		}
		/// <summary>
		/// Access the LongName of the TelbezoDbaQueueSet
		/// </summary>
		public override string LongName
		{
			get { return "Telbezo Dba Queue Set"; }
		}
		/// <summary>
		/// Access the Description of the TelbezoDbaQueueSet
		/// </summary>
		public override string Description
		{
			get { return "Single queue set for the get/set link TELBEZO DBA parameters message"; }
		}
		/// <summary>
		/// Access the Category of the TelbezoDbaQueueSet
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		/// <summary>
		/// Access the LengthFieldInfo
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}
		/// <summary>
		/// Enumerate all fields belonging to the TelbezoDbaQueueSet
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Field order matches the packing order: Reported then Thresholds.
			return new IFieldDescriptor[]{
				new ReportedFieldDescriptor(),
				new ThresholdsFieldDescriptor()
			};
		}
		private class ReportedFieldDescriptor : FieldDescriptor<byte>
		{
					/// <summary>
					/// Access the ShortName
					/// </summary>
					public override string ShortName
					{
						get { return "Reported"; }
					}
					/// <summary>
					/// Access the LongName
					/// </summary>
					public override string LongName
					{
						get { return "Reported"; }
					}
					/// <summary>
					/// Access the Description
					/// </summary>
					public override string Description
					{
						get { return "Bitmap of which of the following thresholds are to be used"; }
					}
					/// <summary>
					/// GetValue from an TelbezoDbaQueueSetparent assumed to be a TelbezoDbaQueueSet
					/// </summary>
					public override byte GetValue(object parent)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Accepts TelbezoDbaQueueSet or any type assignable to it; anything else
						// throws below.
						if(parent != null && typeof(TelbezoDbaQueueSet).IsAssignableFrom(parent.GetType()))
						{
							return ((TelbezoDbaQueueSet)parent).Reported;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
					/// <summary>
					/// SetValue on TelbezoDbaQueueSetparent assumed to be a TelbezoDbaQueueSet
					/// </summary>
					public override void SetValue(object parent, byte value)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Same type rule as GetValue for the Reported bitmap.
						if(parent != null && typeof(TelbezoDbaQueueSet).IsAssignableFrom(parent.GetType()))
						{
							((TelbezoDbaQueueSet)parent).Reported = value;
							return;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
		}
		/// <summary>
		/// Setting through this descriptor goes via the Thresholds property, so a list with other
		/// bounds throws there.
		/// </summary>
		private class ThresholdsFieldDescriptor : FieldDescriptor<BoundedList<ushort>>
		{
					/// <summary>
					/// Access the ShortName
					/// </summary>
					public override string ShortName
					{
						get { return "Thresholds"; }
					}
					/// <summary>
					/// Access the LongName
					/// </summary>
					public override string LongName
					{
						get { return "Thresholds"; }
					}
					/// <summary>
					/// Access the Description
					/// </summary>
					public override string Description
					{
						get { return "Reporting thresholds 0-7"; }
					}
					/// <summary>
					/// Access the ListInfo
					/// </summary>
					public override IListFieldInfo GetListInfo()
					{
						// Both bounds are 8, matching the fixed list built by the TelbezoDbaQueueSet
						// constructor.
						return new ListFieldInfo<ushort>(8, 8, null, null);
					}
					/// <summary>
					/// GetValue from an TelbezoDbaQueueSetparent assumed to be a TelbezoDbaQueueSet
					/// </summary>
					public override BoundedList<ushort> GetValue(object parent)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Returns the live list, so changes made to it affect the parent directly.
						if(parent != null && typeof(TelbezoDbaQueueSet).IsAssignableFrom(parent.GetType()))
						{
							return ((TelbezoDbaQueueSet)parent).Thresholds;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
					/// <summary>
					/// SetValue on TelbezoDbaQueueSetparent assumed to be a TelbezoDbaQueueSet
					/// </summary>
					public override void SetValue(object parent, BoundedList<ushort> value)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Assignment runs the Thresholds setter, which throws on null or on
						// mismatched bounds.
						if(parent != null && typeof(TelbezoDbaQueueSet).IsAssignableFrom(parent.GetType()))
						{
							((TelbezoDbaQueueSet)parent).Thresholds = value;
							return;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
		}
	}// end of TelbezoDbaQueueSetDescriptor class
}// end of Tip.Structures namespace
