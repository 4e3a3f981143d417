/*
 * Describes message 377 to the message framework. It links GetAllPathsRequest with
 * GetAllPathsResponse, names the message, puts it in the Domain category, and exposes one response
 * field, the list of PathUsage entries, through a nested field descriptor. The request side has no
 * fields here, and neither direction has converters.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	#region Message Descriptors
	internal sealed class GetAllPathsDescriptor : MessageDescriptor
	{
		#region MessageDescriptor Overrides
		public override Type RequestType
		{
			get { return typeof(GetAllPathsRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetAllPathsResponse); }
		}

		public override UInt16 MessageID
		{
			// The same value that GetAllPathsResponse returns from IMessagePart.MessageID.
			get { return 377; }
		}

		public override string ShortName
		{
			get { return "GetAllPaths"; }
		}

		public override string LongName
		{
			get { return "Get All Paths"; }
		}

		public override string Description
		{
			get { return "Retrieve all paths from the OLT"; }
		}

		public override ICategory Category
		{
			get { return global::Ixnedex.Host.Messages.Tip.Categories.Domain; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] { new PathsResponseFieldDescriptor() };
		}

		/// <summary>
		/// Only the response has a field, so this returns the same single descriptor as
		/// GetAllFields, built fresh on each call.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new PathsResponseFieldDescriptor() };
		}
		#endregion

		#region PathsResponseFieldDescriptor
		/// <summary>
		/// Reads and writes GetAllPathsResponse.Paths on an object passed as parent, throwing
		/// ArgumentNullException for null and ArgumentException for any other type.
		/// </summary>
		private class PathsResponseFieldDescriptor : FieldDescriptor<BoundedList<PathUsage>>
		{
			public override string ShortName
			{
				get { return "Paths"; }
			}

			public override string LongName
			{
				get { return "Paths"; }
			}

			public override string Description
			{
				get
				{
					return "Path IDs with their usage counts";
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<PathUsage>(null, null);
			}

			public override BoundedList<PathUsage> GetValue(Object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				// GetAllPathsResponse is sealed, so only an instance of exactly that type is
				// accepted.
				if(parent != null && typeof(GetAllPathsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetAllPathsResponse)parent).Paths;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, BoundedList<PathUsage> value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				// The Paths setter rejects a null list or one whose bounds differ from the current
				// list, so those errors surface from this call.
				if(parent != null && typeof(GetAllPathsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetAllPathsResponse)parent).Paths = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		#endregion
	}
	#endregion
}
