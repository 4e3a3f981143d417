/*
 * Defines the empty reply to the add-bindings request and the descriptor that presents message 488
 * to the message framework. The reply has no fields: it packs and unpacks nothing, reports a
 * length of 0, and equals any non-null instance. The descriptor names the request and response
 * types and offers converters to and from the get-all message 487. It also exposes Bindings and
 * BindingsCount through field descriptors that read and write the request's list.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class AddIpv6BindingsResponse : PackableBase, IMessageResponse, IEquatable<AddIpv6BindingsResponse>
	{
		public AddIpv6BindingsResponse() { }

		/// <summary>
		/// Matches the ID returned by AddIpv6BindingsRequest and AddIpv6BindingsDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 488; } }

		public bool Equals(AddIpv6BindingsResponse other)
		{
			if (other == null)
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public int GetByteLength()
		{
			var result = 0;
			return result;
		}
		public AddIpv6BindingsResponse Clone()
		{
			var result = new AddIpv6BindingsResponse();
			return result;
		}
		object ICloneable.Clone() { return Clone(); }
		/// <summary>
		/// Produces the empty get-all request, the counterpart of this reply under message 487;
		/// nothing is copied because neither message has fields.
		/// </summary>
		public GetAllIpv6BindingsRequest ToGetRequest()
		{
			var result = new GetAllIpv6BindingsRequest();
			return result;
		}

	} // class

	internal sealed class AddIpv6BindingsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(AddIpv6BindingsRequest); } }
		public override Type ResponseType { get { return typeof(AddIpv6BindingsResponse); } }

		public override UInt16 MessageID { get { return 488; } }

		public override string ShortName { get { return "AddIpv6Bindings"; } }
		public override string LongName { get { return "Add IPv6 Bindings"; } }
		public override string Description { get { return "Retrieve all OLT IPv6 bindings or add IPv6 bindings"; } }

		public override ICategory Category { get { return Categories.Layer3; } }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A single converter turns this request into a GetAllIpv6BindingsResponse tagged
				// with message 487, carrying the clone of the bindings list made by
				// AddIpv6BindingsRequest.ToGetResponse.
				return new IMessageConverter[] {
					new MessageConverter<AddIpv6BindingsRequest, GetAllIpv6BindingsResponse>(
						"To Get All IPv6 Bindings Response",
						487,
						ToGetResponse
					),
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<AddIpv6BindingsResponse, GetAllIpv6BindingsRequest>(
						"To Get All IPv6 Bindings Request",
						487,
						ToGetRequest
					),
				};
			}
		}
		private static GetAllIpv6BindingsResponse ToGetResponse(AddIpv6BindingsRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetAllIpv6BindingsRequest ToGetRequest(AddIpv6BindingsResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// GetAllFields and GetRequestFields return the same two descriptors, because the request
		/// is the only part of this message with fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}
		/// <summary>
		/// Reports the list size through the parent's BindingsCount. CanSetValue is false because
		/// the value is computed from the list and has no setter.
		/// </summary>
		private sealed class BindingsCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "BindingsCount"; } }
			public override string LongName { get { return "Bindings Count"; } }
			public override string Description { get { return "Number of elements in Bindings"; } }

			public override bool CanSetValue { get { return false; } }
			public override UInt16 GetValue(object parent)
			{
				// Accepts either a GetAllIpv6BindingsResponse or an AddIpv6BindingsRequest, since
				// both expose their count the same way. A null parent throws
				// ArgumentNullException, and any other type throws ArgumentException.
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetAllIpv6BindingsResponse) return ((GetAllIpv6BindingsResponse)parent).BindingsCount;
				if (parent is AddIpv6BindingsRequest) return ((AddIpv6BindingsRequest)parent).BindingsCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class
		private sealed class BindingsResponseFieldDescriptor : FieldDescriptor<BoundedList<IPv6DestBinding>>
		{
			public override string ShortName { get { return "Bindings"; } }
			public override string LongName { get { return "Bindings"; } }
			public override string Description { get { return "IPv6 binding entries per destination"; } }

			public override IListFieldInfo GetListInfo()
			{
				// 16 is the same maximum the message classes give their lists; a new descriptor
				// instance is passed as the third argument.
				return new ListFieldInfo<IPv6DestBinding>(null, 16, new BindingsResponseFieldDescriptor(), null);
			}
			public override BoundedList<IPv6DestBinding> GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetAllIpv6BindingsResponse) return ((GetAllIpv6BindingsResponse)parent).Bindings;
				if (parent is AddIpv6BindingsRequest) return ((AddIpv6BindingsRequest)parent).Bindings;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Assigns through the parent's Bindings setter, so a null list or one with different
			/// entry bounds throws there rather than here.
			/// </summary>
			public override void SetValue(object parent, BoundedList<IPv6DestBinding> value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetAllIpv6BindingsResponse) { ((GetAllIpv6BindingsResponse)parent).Bindings = value; return; }
				if (parent is AddIpv6BindingsRequest) { ((AddIpv6BindingsRequest)parent).Bindings = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class

	} // class


} // namespace

#pragma warning restore 1591
