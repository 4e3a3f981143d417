/*
 * Describes message 378 to the message framework. It ties DeletePathsRequest to
 * DeletePathsResponse, gives display names and the Domain category, and exposes one request field,
 * the list of path IDs, through a nested field descriptor. No converters are registered in either
 * direction, and the response has no fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	#region Message Descriptors
	internal sealed class DeletePathsDescriptor : MessageDescriptor
	{
		#region MessageDescriptor Overrides
		public override Type RequestType
		{
			get { return typeof(DeletePathsRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(DeletePathsResponse); }
		}

		public override UInt16 MessageID
		{
			// The same 378 that DeletePathsRequest and DeletePathsResponse return from
			// IMessagePart.MessageID.
			get { return 378; }
		}

		public override string ShortName
		{
			get { return "DeletePaths"; }
		}

		public override string LongName
		{
			get { return "Delete Paths"; }
		}

		public override string Description
		{
			get { return "Delete paths from the OLT"; }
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

		/// <summary>
		/// Each call builds a fresh field descriptor; the only field is the request's path list, so
		/// this matches GetRequestFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] { new PathsRequestFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { new PathsRequestFieldDescriptor() };
		}
		#endregion

		#region PathsRequestFieldDescriptor
		/// <summary>
		/// Reads and writes DeletePathsRequest.Paths on an object passed as parent, so framework
		/// code can edit the list without knowing the request type.
		/// </summary>
		private class PathsRequestFieldDescriptor : FieldDescriptor<BoundedList<UInt16>>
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
					return "Path IDs";
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<UInt16>(null, null);
			}

			public override BoundedList<UInt16> GetValue(Object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				// DeletePathsRequest is sealed, so only an instance of exactly that type passes
				// this check; anything else falls through to the ArgumentException.
				if(parent != null && typeof(DeletePathsRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeletePathsRequest)parent).Paths;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, BoundedList<UInt16> value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				// Assignment goes through the Paths setter, which throws on a null list or on one
				// whose MinimumEntries and MaximumEntries differ from the current list.
				if(parent != null && typeof(DeletePathsRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeletePathsRequest)parent).Paths = value;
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
