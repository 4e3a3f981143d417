/*
 * Describes the PathEndpoint structure to the message framework: its names, the Domain category
 * and three fields. Each field is handled by a nested FieldDescriptor that reads or writes one
 * property of a PathEndpoint passed in as an untyped parent. GetFields yields the port number, the
 * queue-size count and the queue-size list, in that order. The count field can only be read here,
 * and GetListInfo names it as the count field of the list.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class PathEndpointDescriptor : StructureDescriptor<PathEndpoint>
	{
		#region TIP Documentation
		/// <summary>
		/// PathEndpoint<BR>
		/// A single endpoint of a path<BR>
		/// </summary>
		/// <remarks>
		/// <list type="bullet">
		/// <item><description>PortNum:  LUT port ID number</description></item>
		/// <item><description>QueueSizesCount:   ONLY PUT IN THE GET RESPONSE.  IGNORED IN SET<BR>
		/// Number of queue sizes.  Will likely be 0,1,or 8 depending on type of GET</description></item>
		/// <item><description>QueueSizes:   ONLY PUT IN THE GET RESPONSE.  IGNORED IN SET<BR>
		/// FIFO queue sizes</description></item>
		/// </list>
		/// </remarks>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "PathEndpoint"; } }

		public override string LongName
		{ get { return "Path Endpoint"; } }

		public override string Description
		{ get { return "A single endpoint of a path"; } }

		public override ICategory Category
		{ get { return Categories.Domain; } }

		/// <summary>
		/// Null means this structure declares no length field of its own.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{ get { return null; } }

		/// <summary>
		/// Yields a fresh descriptor for each field on every enumeration. The order here is the
		/// field order the framework sees.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new PortNumFieldDescriptor();
			yield return new QueueSizesCountFieldDescriptor();
			yield return new QueueSizesFieldDescriptor();
		}



		#endregion // OVERRIDES




		#region INNER CLASSES

		private class PortNumFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{ get { return "PortNum"; } }

			public override string LongName
			{ get { return "Port Num"; } }

			public override string Description
			{ get { return "OLT port number"; } }

			/// <summary>
			/// Throws ArgumentNullException for a null parent and accepts any object whose type is
			/// PathEndpoint or assignable to it. Anything else, for example a PathUsage, gets
			/// ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathEndpoint).IsAssignableFrom(parent.GetType()))
				{ return ((PathEndpoint)parent).PortNum; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same parent checks as GetValue. Any ushort from 0 to 65535 is stored as
			/// given, with no range check.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathEndpoint).IsAssignableFrom(parent.GetType()))
				{
					((PathEndpoint)parent).PortNum = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// CanSetValue is false and no SetValue is overridden, so the queue-size count can be read
		/// but not written through this descriptor.
		/// </summary>
		private class QueueSizesCountFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{ get { return "QueueSizesCount"; } }

			public override string LongName
			{ get { return "Queue Sizes Count"; } }

			public override string Description
			{ get { return "Number of elements in Queue Sizes"; } }

			public override bool CanSetValue
			{ get { return false; } }

			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathEndpoint).IsAssignableFrom(parent.GetType()))
				{ return ((PathEndpoint)parent).QueueSizesCount; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// GetValue and SetValue pass the BoundedList&lt;ushort&gt; object itself to and from the
		/// PathEndpoint.
		/// </summary>
		private class QueueSizesFieldDescriptor : FieldDescriptor<BoundedList<ushort>>
		{
			public override string ShortName
			{ get { return "QueueSizes"; } }

			public override string LongName
			{ get { return "Queue Sizes"; } }

			public override string Description
			{ get { return "FIFO queue sizes"; } }

			/// <summary>
			/// A new count descriptor is built on every call, so the list info holds its own
			/// instance rather than the one GetFields yields.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				// The list holds up to 1000 entries and QueueSizesCount is given as its count
				// field.
				return new ListFieldInfo<ushort>(null, 1000,
					new QueueSizesCountFieldDescriptor(),
					null);
			}


			public override BoundedList<ushort> GetValue(object parent)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathEndpoint).IsAssignableFrom(parent.GetType()))
				{ return ((PathEndpoint)parent).QueueSizes; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the given list as it is, null included; only the parent is checked.
			/// </summary>
			public override void SetValue(object parent, BoundedList<ushort> value)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PathEndpoint).IsAssignableFrom(parent.GetType()))
				{
					((PathEndpoint)parent).QueueSizes = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		#endregion // INNER CLASSES
	}
}
