/*
 * Describes message 323, which reads an ONU's multicast group list, to the message framework. The
 * request sends only the target ONU, and the reply returns it together with the groups, so the
 * field lists differ by direction. Both converter lists are empty, so unlike the add message it
 * offers no conversion to another message. The nested field descriptors get and set properties
 * after checking the parent's runtime type, throwing ArgumentException for any other type.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    
    using Utilities;

    using Ixnedex.Host;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    internal sealed class GetTelbezoMulticastGroupsNIDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetTelbezoMulticastGroupsNIRequest); } }
        public override Type ResponseType { get { return typeof(GetTelbezoMulticastGroupsNIResponse); } }

		public override ushort MessageID { get { return 323; } }
		public override string ShortName { get { return "GetTelbezoMulticastGroupsNI"; } }
		public override string LongName { get { return "TELBEZO Get Multicast Groups (NI)"; } }
		public override string Description { get { return "Get the list of multicast groups for an ONU"; } }
		public override ICategory Category { get { return Categories.Telbezo; } }


		#region IMessage Converter Support

		/// <summary>
		/// Returns a new empty array on each read, so callers enumerating converters get no entries
		/// rather than null.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				IMessageConverter[] converters = new IMessageConverter[0];
				return converters;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				IMessageConverter[] converters = new IMessageConverter[0];
				return converters;
			}
		}

		#endregion

		#region IMessage Field Support

		/// <summary>
		/// Union of both directions: TargetOnu from request and reply, Groups from the reply only.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
				new GroupsResponseFieldDescriptor(),
			};
			return fields;
		}

		/// <summary>
		/// As in the add descriptor, TargetOnu is the only ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
			};
			return fields;
		}

		/// <summary>
		/// The request carries just the ONU to query; Groups appears only among the response
		/// fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
				new TargetOnuIDFieldDescriptor(),
				new GroupsResponseFieldDescriptor(),
			};
			return fields;
		}

		/// <summary>
		/// Accepts only the get request and response types; the add descriptor has its own private
		/// nested class with the same name.
		/// </summary>
		private class TargetOnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "TargetOnu"; } }
			public override string LongName { get { return "Target ONU"; } }
			public override string Description { get { return "Target ONU MAC Address"; } }

			public override MacAddress GetValue(object parent)
			{
				// A null parent throws ArgumentNullException before the type checks run.
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetTelbezoMulticastGroupsNIRequest) parent).TargetOnu;
				}
				else if (parent != null && typeof(GetTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetTelbezoMulticastGroupsNIResponse) parent).TargetOnu;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			public override void SetValue(object parent, MacAddress value)
			{
				// Assigns through each message's TargetOnu property rather than a field.
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetTelbezoMulticastGroupsNIRequest) parent).TargetOnu = value;
				}
				else if (parent != null && typeof(GetTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetTelbezoMulticastGroupsNIResponse) parent).TargetOnu = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Typed as a BoundedList of group entries, unlike the add and delete messages, which carry
		/// a TelbezoMulticastGroupListBase.
		/// </summary>
		private class GroupsResponseFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastGroupBase>>
		{
			public override string ShortName { get { return "Groups"; } }
			public override string LongName { get { return "Groups"; } }
			public override string Description { get { return "List of multicast groups"; } }

			/// <summary>
			/// Supplies list metadata typed on TelbezoMulticastGroupBase, the element type of the
			/// BoundedList this field holds.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<TelbezoMulticastGroupBase>();
			}

			/// <summary>
			/// Only the response has this field; passing a get request throws ArgumentException.
			/// </summary>
			public override BoundedList<TelbezoMulticastGroupBase> GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetTelbezoMulticastGroupsNIResponse) parent).Groups;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Hands the given BoundedList to the response's Groups property; the get request is
			/// rejected as in GetValue.
			/// </summary>
			public override void SetValue(object parent, BoundedList<TelbezoMulticastGroupBase> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetTelbezoMulticastGroupsNIResponse) parent).Groups = value;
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
