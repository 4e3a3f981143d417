/*
 * Describes the PathUsage structure to the message framework: its names, the Domain category, no
 * length field, and two ushort fields, Id and UsageCount. Each nested descriptor casts an untyped
 * parent to PathUsage to read or write one property. It throws ArgumentNullException for a null
 * parent and ArgumentException for any other type. The fields are yielded in the same order that
 * PathUsage.Pack writes them, two bytes each.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class PathUsageDescriptor : StructureDescriptor<PathUsage>
	{
		#region TIP Documentation
		/// <summary>
		/// PathUsage<BR>
		/// A Path ID with its usage count<BR>
		/// </summary>
		/// <remarks>
		/// <list type="bullet">
		/// <item><description>UsageCount:   Included ONLY in the GET response.</description></item>
		/// </list>
		/// </remarks>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "PathUsage"; } }

		public override string LongName
		{ get { return "Path Usage"; } }

		public override string Description
		{ get { return "A path ID with its usage count"; } }

		public override ICategory Category
		{ get { return Categories.Domain; } }

		public override ILengthFieldInfo LengthFieldInfo
		{ get { return null; } }

		/// <summary>
		/// Keep this order in step with PathUsage.Pack and Unpack, which write and read Id first
		/// and UsageCount second.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new IdFieldDescriptor();
			yield return new UsageCountFieldDescriptor();
		}



		#endregion // OVERRIDES




		#region INNER CLASSES

		private class IdFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{ get { return "Id"; } }

			public override string LongName
			{ get { return "ID"; } }

			public override string Description
			{ get { return "Path ID (OLT or host-defined)"; } }

			/// <summary>
			/// PathUsage is sealed, so the assignability test passes only for a PathUsage itself.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathUsage).IsAssignableFrom(parent.GetType()))
				{ return ((PathUsage)parent).Id; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathUsage).IsAssignableFrom(parent.GetType()))
				{
					((PathUsage)parent).Id = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// CanSetValue is not overridden and SetValue is provided, so UsageCount can be written
		/// through this descriptor.
		/// </summary>
		private class UsageCountFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{ get { return "UsageCount"; } }

			public override string LongName
			{ get { return "Usage Count"; } }

			public override string Description
			{ get { return "Usage count (included only in the get response)"; } }

			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathUsage).IsAssignableFrom(parent.GetType()))
				{ return ((PathUsage)parent).UsageCount; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Any ushort is stored without a check.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathUsage).IsAssignableFrom(parent.GetType()))
				{
					((PathUsage)parent).UsageCount = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		#endregion // INNER CLASSES
	}
}
