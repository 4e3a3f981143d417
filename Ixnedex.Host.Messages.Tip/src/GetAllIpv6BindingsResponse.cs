/*
 * Models the reply to the get-all IPv6 bindings request, message 487, together with the descriptor
 * that presents message 487 to the framework. The reply's wire layout matches
 * AddIpv6BindingsRequest: a 16-bit count, then each binding packed in order, with GetByteLength
 * summing the same parts. ToAddRequest and the descriptor's converters move the bindings between
 * this reply and the add request. The private field descriptors read and write Bindings on either
 * of those two types.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetAllIpv6BindingsResponse : PackableBase, IMessageResponse, IEquatable<GetAllIpv6BindingsResponse>
	{
		private BoundedList<IPv6DestBinding> bindings;
		public GetAllIpv6BindingsResponse()
		{
			// Same bounds as AddIpv6BindingsRequest; ToAddRequest and Clone pass lists through the
			// setters, which only accept matching bounds.
			bindings = new BoundedList<IPv6DestBinding>(-1, 16);
		}

		public UInt16 BindingsCount { get { return (UInt16)Bindings.Count; } }
		public BoundedList<IPv6DestBinding> Bindings { get { return bindings; } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != bindings.MinimumEntries || value.MaximumEntries != bindings.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); bindings = value; } }

		ushort IMessagePart.MessageID { get { return 487; } }

		public bool Equals(GetAllIpv6BindingsResponse other)
		{
			if (other == null)
				return false;
			return Bindings.EntriesEqual(other.Bindings);
		}

		public override void Pack(BinaryWriter writer)
		{
			// The count goes out first as two little-endian bytes from BinaryWriter, and Unpack
			// reads it before any binding.
			writer.Write(BindingsCount);
			for (var i = 0; i < Bindings.Count; i++)
			{
				Bindings[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			// Clear runs only after the count has been read, so a failed ReadUInt16 leaves the old
			// entries in place. Each binding is then read in turn until the list reaches that
			// count.
			var bindingsCount = reader.ReadUInt16();
			Bindings.Clear();
			while (Bindings.Count < bindingsCount)
			{
				var obj = new IPv6DestBinding();
				obj.Unpack(reader);
				Bindings.Add(obj);
			}
		}

		/// <summary>
		/// Mirrors Pack: 2 bytes for the count plus each binding's own length. For example, two
		/// bindings reporting 18 and 34 bytes give 2 + 18 + 34 = 54.
		/// </summary>
		public int GetByteLength()
		{
			var result = 0;
			result += 2;
			for (var i = 0; i < Bindings.Count; i++)
			{
				result += Bindings[i].GetByteLength();
			}

			return result;
		}
		public GetAllIpv6BindingsResponse Clone()
		{
			var result = new GetAllIpv6BindingsResponse();
			result.Bindings = Bindings.Clone();
			return result;
		}
		object ICloneable.Clone() { return Clone(); }
		/// <summary>
		/// Builds an add request holding Bindings.Clone() rather than this list itself, going
		/// through the request's setter and its bounds check.
		/// </summary>
		public AddIpv6BindingsRequest ToAddRequest()
		{
			var result = new AddIpv6BindingsRequest();
			result.Bindings = Bindings.Clone();
			return result;
		}

	} // class

	internal sealed class GetAllIpv6BindingsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(GetAllIpv6BindingsRequest); } }
		public override Type ResponseType { get { return typeof(GetAllIpv6BindingsResponse); } }

		public override UInt16 MessageID { get { return 487; } }

		public override string ShortName { get { return "GetAllIpv6Bindings"; } }
		public override string LongName { get { return "Get All IPv6 Bindings"; } }
		public override string Description { get { return "Retrieve all OLT IPv6 bindings or add IPv6 bindings"; } }

		public override ICategory Category { get { return Categories.Layer3; } }

		/// <summary>
		/// Converts an empty get-all request into an empty add reply tagged 488. The response
		/// converter below carries the bindings the other way, into an add request.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetAllIpv6BindingsRequest, AddIpv6BindingsResponse>(
						"To Add IPv6 Bindings Response",
						488,
						ToAddResponse
					),
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetAllIpv6BindingsResponse, AddIpv6BindingsRequest>(
						"To Add IPv6 Bindings Request",
						488,
						ToAddRequest
					),
				};
			}
		}
		private static AddIpv6BindingsResponse ToAddResponse(GetAllIpv6BindingsRequest source)
		{
			return source.ToAddResponse();
		}
		private static AddIpv6BindingsRequest ToAddRequest(GetAllIpv6BindingsResponse source)
		{
			return source.ToAddRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}
		/// <summary>
		/// The add descriptor lists these fields as request fields. Here they are response fields,
		/// because this reply is the part of message 487 that carries the bindings.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// A private copy of the descriptor pair in AddIpv6BindingsDescriptor, accepting the same
		/// two parent types so either message's list can be read from here.
		/// </summary>
		private sealed class BindingsCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "BindingsCount"; } }
			public override string LongName { get { return "Bindings Count"; } }
			public override string Description { get { return "Number of elements in Bindings"; } }

			public override bool CanSetValue { get { return false; } }
			public override UInt16 GetValue(object parent)
			{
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
			/// Rejects null parents and types other than the two bindings holders. The Bindings
			/// setter then applies its own null and bounds checks to value.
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
