using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A class to describe the TELBEZO Add Multicast VLAN message exchange to the host message framework.
	/// </summary>
	sealed class AddTelbezoMulticastVlanDescriptor : MessageDescriptor
	{
		#region IMessageDescriptor Members

		/// <summary>
		/// Gets the request message type.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(AddTelbezoMulticastVlanRequest); }
		}

		/// <summary>
		/// Gets the response message type.
		/// </summary>
		public override Type ResponseType
		{
			get { return typeof(AddTelbezoMulticastVlanResponse); }
		}

		/// <summary>
		/// Gets the ID of this message.
		/// </summary>
		public override UInt16 MessageID
		{
			// Message ID of the add exchange; the delete converters in this file and the ID on the
			// delete messages (0x0116) must stay consistent with it.
			get { return 0x0115; }
		}

		/// <summary>
		/// Gets the short textual name of this message.
		/// </summary>
		public override string ShortName
		{
			get { return "AddTelbezoMulticastVlan"; }
		}

		/// <summary>
		/// Gets the long textual name of this message.
		/// </summary>
		public override string LongName
		{
			get { return "TELBEZO Add Multicast VLAN"; }
		}

		/// <summary>
		/// Gets the description of this message's behavior.
		/// </summary>
		public override string Description
		{
			get { return "Manage multicast VLANs on an ONU port"; }
		}

		/// <summary>
		/// Gets the category that this message belongs to.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}

		/// <summary>
		/// Gets an enumerable of all defined request converters
		/// from this message's request type to messages of other types.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The request converters pair each target type with the ID of that target's
				// exchange: 0x0114 for get and 0x0116 for delete. Changing a target type without
				// its ID would register a converter under the wrong exchange.
				return new IMessageConverter[] {
					new MessageConverter<AddTelbezoMulticastVlanRequest, GetTelbezoMulticastVlanResponse>(
						"To TELBEZO Get Multicast VLAN Response",
						0x0114,
						new MessagePartConverter<AddTelbezoMulticastVlanRequest, GetTelbezoMulticastVlanResponse>(ToGetResponse)),
					new MessageConverter<AddTelbezoMulticastVlanRequest, DeleteTelbezoMulticastVlanRequest>(
						"To TELBEZO Delete Multicast VLAN Request",
						0x0116,
						new MessagePartConverter<AddTelbezoMulticastVlanRequest, DeleteTelbezoMulticastVlanRequest>(ToDeleteRequest))
				};
			}
		}

		/// <summary>
		/// Gets an enumerable of all defined response converters
		/// from this message's response type to messages of other types.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Responses convert to the get request and the delete response. The VlanTags field
				// exists on neither add response nor delete response, so only the target port
				// carries over.
				return new IMessageConverter[] {
					new MessageConverter<AddTelbezoMulticastVlanResponse, GetTelbezoMulticastVlanRequest>(
						"To TELBEZO Get Multicast VLAN Request",
						0x0114,
						new MessagePartConverter<AddTelbezoMulticastVlanResponse, GetTelbezoMulticastVlanRequest>(ToGetRequest)),
					new MessageConverter<AddTelbezoMulticastVlanResponse, DeleteTelbezoMulticastVlanResponse>(
						"To TELBEZO Delete Multicast VLAN Response",
						0x0116,
						new MessagePartConverter<AddTelbezoMulticastVlanResponse, DeleteTelbezoMulticastVlanResponse>(ToDeleteResponse))
				};
			}
		}

		static GetTelbezoMulticastVlanResponse ToGetResponse(AddTelbezoMulticastVlanRequest source)
		{
			return source.ToGetResponse();
		}

		static DeleteTelbezoMulticastVlanRequest ToDeleteRequest(AddTelbezoMulticastVlanRequest source)
		{
			return source.ToDeleteRequest();
		}

		static GetTelbezoMulticastVlanRequest ToGetRequest(AddTelbezoMulticastVlanResponse source)
		{
			return source.ToGetRequest();
		}

		static DeleteTelbezoMulticastVlanResponse ToDeleteResponse(AddTelbezoMulticastVlanResponse source)
		{
			return source.ToDeleteResponse();
		}


		/// <summary>
		/// Gets all field descriptors for this message descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Order here is TargetPort first, then VlanTags, which matches the order Pack writes
			// them on the request side.
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new VlanTagsResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Gets all ID fields for this message descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// TargetPort is the only ID field; a send result compares it between request and
			// response and throws on mismatch.
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Gets all request fields for this message descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new VlanTagsResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Gets all response fields for this message descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Responses carry only the port, so VlanTags must not be listed here; its accessors
			// throw for response types.
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor()
			};
		}

		#endregion

		/// <summary>
		/// Describes the TargetPort field shared by the multicast VLAN messages.
		/// </summary>
		private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
		{
			public override string ShortName
			{
				get { return "TargetPort"; }
			}

			public override string LongName
			{
				get { return "Target Port"; }
			}

			public override string Description
			{
				get { return "Target ONU port"; }
			}

			public override TelbezoOnuPortLabel GetValue(object parent)
			{
				// A null parent gives ArgumentNullException, and any unlisted type gives
				// ArgumentException, never a default value.
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetTelbezoMulticastVlanRequest) { return ((GetTelbezoMulticastVlanRequest)parent).TargetPort; }
				if (parent is GetTelbezoMulticastVlanResponse) { return ((GetTelbezoMulticastVlanResponse)parent).TargetPort; }
				if (parent is AddTelbezoMulticastVlanRequest) { return ((AddTelbezoMulticastVlanRequest)parent).TargetPort; }
				if (parent is AddTelbezoMulticastVlanResponse) { return ((AddTelbezoMulticastVlanResponse)parent).TargetPort; }
				if (parent is DeleteTelbezoMulticastVlanRequest) { return ((DeleteTelbezoMulticastVlanRequest)parent).TargetPort; }
				if (parent is DeleteTelbezoMulticastVlanResponse) { return ((DeleteTelbezoMulticastVlanResponse)parent).TargetPort; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TelbezoOnuPortLabel value)
			{
				// Each branch returns after assigning so that only one type can match; the final
				// throw is reached only for unsupported types.
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetTelbezoMulticastVlanRequest) { ((GetTelbezoMulticastVlanRequest)parent).TargetPort = value; return; }
				if (parent is GetTelbezoMulticastVlanResponse) { ((GetTelbezoMulticastVlanResponse)parent).TargetPort = value; return; }
				if (parent is AddTelbezoMulticastVlanRequest) { ((AddTelbezoMulticastVlanRequest)parent).TargetPort = value; return; }
				if (parent is AddTelbezoMulticastVlanResponse) { ((AddTelbezoMulticastVlanResponse)parent).TargetPort = value; return; }
				if (parent is DeleteTelbezoMulticastVlanRequest) { ((DeleteTelbezoMulticastVlanRequest)parent).TargetPort = value; return; }
				if (parent is DeleteTelbezoMulticastVlanResponse) { ((DeleteTelbezoMulticastVlanResponse)parent).TargetPort = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes the VlanTags field shared by the multicast VLAN messages.
		/// </summary>
		private class VlanTagsResponseFieldDescriptor : FieldDescriptor<BoundedList<VlanTag>>
		{
			public override string ShortName
			{
				get { return "VlanTags"; }
			}

			public override string LongName
			{
				get { return "Vlan Tags"; }
			}

			public override string Description
			{
				get { return "Multicast VLAN tags"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				// All bounds and the element descriptor are passed as null, so this field's list
				// info sets no entry limits or nested field description.
				return new ListFieldInfo<VlanTag>(null, null, (IFieldDescriptor)null, null);
			}

			public override BoundedList<VlanTag> GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetTelbezoMulticastVlanResponse) { return ((GetTelbezoMulticastVlanResponse)parent).VlanTags; }
				if (parent is AddTelbezoMulticastVlanRequest) { return ((AddTelbezoMulticastVlanRequest)parent).VlanTags; }
				if (parent is DeleteTelbezoMulticastVlanRequest) { return ((DeleteTelbezoMulticastVlanRequest)parent).VlanTags; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<VlanTag> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetTelbezoMulticastVlanResponse) { ((GetTelbezoMulticastVlanResponse)parent).VlanTags = value; return; }
				if (parent is AddTelbezoMulticastVlanRequest) { ((AddTelbezoMulticastVlanRequest)parent).VlanTags = value; return; }
				if (parent is DeleteTelbezoMulticastVlanRequest) { ((DeleteTelbezoMulticastVlanRequest)parent).VlanTags = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	
	}
}
