using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A class to describe the TELBEZO Delete Multicast VLAN message exchange to the host message framework.
	/// </summary>
	sealed class DeleteTelbezoMulticastVlanDescriptor : MessageDescriptor
	{
		#region IMessageDescriptor Members

		/// <summary>
		/// Gets the request message type.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(DeleteTelbezoMulticastVlanRequest); }
		}

		/// <summary>
		/// Gets the response message type.
		/// </summary>
		public override Type ResponseType
		{
			get { return typeof(DeleteTelbezoMulticastVlanResponse); }
		}

		/// <summary>
		/// Gets the ID of this message.
		/// </summary>
		public override UInt16 MessageID
		{
			// Message ID of the delete exchange; it must match the IMessagePart.MessageID on both
			// delete messages and the 0x0116 used by the add descriptor's converters.
			get { return 0x0116; }
		}

		/// <summary>
		/// Gets the short textual name of this message.
		/// </summary>
		public override string ShortName
		{
			get { return "DeleteTelbezoMulticastVlan"; }
		}

		/// <summary>
		/// Gets the long textual name of this message.
		/// </summary>
		public override string LongName
		{
			get { return "TELBEZO Delete Multicast VLAN"; }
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
				// Delete requests convert to the get response (0x0114) and the add request
				// (0x0115), so a list of tags can be turned back into an add that restores it.
				return new IMessageConverter[] {
					new MessageConverter<DeleteTelbezoMulticastVlanRequest, GetTelbezoMulticastVlanResponse>(
						"To TELBEZO Get Multicast VLAN Response",
						0x0114,
						new MessagePartConverter<DeleteTelbezoMulticastVlanRequest, GetTelbezoMulticastVlanResponse>(ToGetResponse)),
					new MessageConverter<DeleteTelbezoMulticastVlanRequest, AddTelbezoMulticastVlanRequest>(
						"To TELBEZO Add Multicast VLAN Request",
						0x0115,
						new MessagePartConverter<DeleteTelbezoMulticastVlanRequest, AddTelbezoMulticastVlanRequest>(ToAddRequest))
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
				// Responses hold only the port, so the converted get request and add response
				// receive just TargetPort.
				return new IMessageConverter[] {
					new MessageConverter<DeleteTelbezoMulticastVlanResponse, GetTelbezoMulticastVlanRequest>(
						"To TELBEZO Get Multicast VLAN Request",
						0x0114,
						new MessagePartConverter<DeleteTelbezoMulticastVlanResponse, GetTelbezoMulticastVlanRequest>(ToGetRequest)),
					new MessageConverter<DeleteTelbezoMulticastVlanResponse, AddTelbezoMulticastVlanResponse>(
						"To TELBEZO Add Multicast VLAN Response",
						0x0115,
						new MessagePartConverter<DeleteTelbezoMulticastVlanResponse, AddTelbezoMulticastVlanResponse>(ToAddResponse))
				};
			}
		}

		static GetTelbezoMulticastVlanResponse ToGetResponse(DeleteTelbezoMulticastVlanRequest source)
		{
			return source.ToGetResponse();
		}

		static AddTelbezoMulticastVlanRequest ToAddRequest(DeleteTelbezoMulticastVlanRequest source)
		{
			return source.ToAddRequest();
		}

		static GetTelbezoMulticastVlanRequest ToGetRequest(DeleteTelbezoMulticastVlanResponse source)
		{
			return source.ToGetRequest();
		}

		static AddTelbezoMulticastVlanResponse ToAddResponse(DeleteTelbezoMulticastVlanResponse source)
		{
			return source.ToAddResponse();
		}


		/// <summary>
		/// Gets all field descriptors for this message descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// TargetPort precedes VlanTags, the same order as the request's wire layout.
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
			// TargetPort is the sole ID field and the value that SendResult checks for a matching
			// response.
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
			// VlanTags is left out because the delete response has no such property and the field
			// accessors throw for it.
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

			/// <summary>
			/// Null arguments leave this list field with no declared bounds or element descriptor.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<VlanTag>(null, null, (IFieldDescriptor)null, null);
			}

			public override BoundedList<VlanTag> GetValue(object parent)
			{
				// Parents without a VlanTags property fail with ArgumentException instead of
				// returning an empty list.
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
