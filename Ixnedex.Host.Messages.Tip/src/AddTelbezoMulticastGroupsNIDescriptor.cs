/*
 * Describes message 324, the add-multicast-groups request and its response, to the message
 * framework: its types, names, category, converters and fields. Each converter wraps a static
 * method that calls the message's own ToDeleteRequest or ToDeleteResponse. That produces a message
 * 325 with cloned contents, so the source is not shared with the result. The nested field
 * descriptors read and write message properties after checking the runtime type of the parent
 * object. They also accept the delete message types, so the same accessors work on converted
 * messages. TargetOnu is the only ID field, and Groups exists only on requests.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    
    using Utilities;

    using Ixnedex.Host;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    internal sealed class AddTelbezoMulticastGroupsNIDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(AddTelbezoMulticastGroupsNIRequest); } }
        public override Type ResponseType { get { return typeof(AddTelbezoMulticastGroupsNIResponse); } }

		/// <summary>
		/// Must equal the 324 returned by IMessagePart.MessageID in both the request and response
		/// classes.
		/// </summary>
		public override ushort MessageID { get { return 324; } }
		public override string ShortName { get { return "AddTelbezoMulticastGroupsNI"; } }
		public override string LongName { get { return "TELBEZO Add Multicast Groups (NI)"; } }
		public override string Description { get { return "Manage the list of multicast groups for an ONU"; } }
		public override ICategory Category { get { return Categories.Telbezo; } }


		#region IMessage Converter Support

		/// <summary>
		/// Builds a new array and a new MessageConverter on each read; the 325 passed here matches
		/// the MessageID of DeleteTelbezoMulticastGroupsNIRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				IMessageConverter[] converters = new IMessageConverter[1];
				converters[0] = new MessageConverter<AddTelbezoMulticastGroupsNIRequest, DeleteTelbezoMulticastGroupsNIRequest>("To TELBEZO Delete Multicast Groups (NI) Request", 325, ToDeleteRequest);
				return converters;
			}
		}

		/// <summary>
		/// Passed to MessageConverter above as the conversion delegate; the cloning of TargetOnu
		/// and Groups happens in ToDeleteRequest.
		/// </summary>
		private static DeleteTelbezoMulticastGroupsNIRequest ToDeleteRequest(AddTelbezoMulticastGroupsNIRequest source)
		{
			return source.ToDeleteRequest();
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				IMessageConverter[] converters = new IMessageConverter[1];
				converters[0] = new MessageConverter<AddTelbezoMulticastGroupsNIResponse, DeleteTelbezoMulticastGroupsNIResponse>("To TELBEZO Delete Multicast Groups (NI) Response", 325, ToDeleteResponse);
				return converters;
			}
		}

		/// <summary>
		/// Only TargetOnu is copied, since the response carries no other field.
		/// </summary>
		private static DeleteTelbezoMulticastGroupsNIResponse ToDeleteResponse(AddTelbezoMulticastGroupsNIResponse source)
		{
			return source.ToDeleteResponse();
		}

		#endregion

		#region IMessage Field Support

		/// <summary>
		/// Lists every field either side carries: TargetOnu from both, Groups from the request
		/// only.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
				new GroupsRequestFieldDescriptor(),
			};
			return fields;
		}

		/// <summary>
		/// TargetOnu is the field SendResult compares between request and reply on a successful
		/// send, throwing IDFieldMismatchException when they differ.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
				new GroupsRequestFieldDescriptor(),
			};
			return fields;
		}

		/// <summary>
		/// The response has no Groups, so GroupsRequestFieldDescriptor would throw
		/// ArgumentException if used on it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
			};
			return fields;
		}

		/// <summary>
		/// Dispatches over four types; because each of them is sealed, IsAssignableFrom here
		/// matches only that exact class. A parent of any other type throws ArgumentException, and
		/// a null parent throws ArgumentNullException.
		/// </summary>
		private class TargetOnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "TargetOnu"; } }
			public override string LongName { get { return "Target ONU"; } }
			public override string Description { get { return "Target ONU"; } }

			public override MacAddress GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((AddTelbezoMulticastGroupsNIRequest) parent).TargetOnu;
				}
				else if (parent != null && typeof(AddTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((AddTelbezoMulticastGroupsNIResponse) parent).TargetOnu;
				}
				else if (parent != null && typeof(DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteTelbezoMulticastGroupsNIRequest) parent).TargetOnu;
				}
				else if (parent != null && typeof(DeleteTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteTelbezoMulticastGroupsNIResponse) parent).TargetOnu;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Assigns through the message's TargetOnu setter, which throws ArgumentNullException
			/// for a null value, so a null MAC never reaches the field.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					((AddTelbezoMulticastGroupsNIRequest) parent).TargetOnu = value;
				}
				else if (parent != null && typeof(AddTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					((AddTelbezoMulticastGroupsNIResponse) parent).TargetOnu = value;
				}
				else if (parent != null && typeof(DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteTelbezoMulticastGroupsNIRequest) parent).TargetOnu = value;
				}
				else if (parent != null && typeof(DeleteTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					((DeleteTelbezoMulticastGroupsNIResponse) parent).TargetOnu = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Serves both add and delete requests, which share the TelbezoMulticastGroupListBase shape.
		/// </summary>
		private class GroupsRequestFieldDescriptor : FieldDescriptor<TelbezoMulticastGroupListBase>
		{
			public override string ShortName { get { return "Groups"; } }
			public override string LongName { get { return "Groups"; } }
			public override string Description { get { return "List of multicast groups"; } }

			/// <summary>
			/// Returns the list object held by the request, not a copy, so changes made through it
			/// alter the message; response types fall through to the ArgumentException branch.
			/// </summary>
			public override TelbezoMulticastGroupListBase GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((AddTelbezoMulticastGroupsNIRequest) parent).Groups;
				}
				else if (parent != null && typeof(DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteTelbezoMulticastGroupsNIRequest) parent).Groups;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Replaces the whole list; the request's Groups setter rejects null.
			/// </summary>
			public override void SetValue(object parent, TelbezoMulticastGroupListBase value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					((AddTelbezoMulticastGroupsNIRequest) parent).Groups = value;
				}
				else if (parent != null && typeof(DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteTelbezoMulticastGroupsNIRequest) parent).Groups = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		#endregion

	}
}
