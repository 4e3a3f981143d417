/*
 * Describes the message with ID 0x192 to the message framework: a Get request that carries only a
 * domain ID, and a response that carries that domain's global flags and three rule lists, each
 * with a count beside it. Nested field descriptors read and write one field each on a raw object
 * by checking its type against the message classes that have the field, and throw when none match.
 * The field-list methods build fresh descriptor sets on each call, and the two converter arrays
 * turn a Get request into a Set or Delete response and a Get response into a Set or Delete
 * request.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetOltDomainRulesDescriptor: MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof (GetOltDomainRulesRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof (GetOltDomainRulesResponse);
			}
		}

		/// <summary>
		/// The converters below pass 0x193 for the Set messages and 0x194 for the Delete messages,
		/// one and two above this message's own ID.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 0x192;
			}
		}

		public override string ShortName
		{
			get
			{
				return "GetOltDomainRules";
			}
		}

		public override string LongName
		{
			get
			{
				return "Get OLT Domain Rules";
			}
		}

		public override string Description
		{
			get
			{
				return "Manage global rules per domain";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Classification;
			}
		}

		/// <summary>
		/// A new array is built on every access. Each converter pairs a display name and target ID
		/// with one of the static helpers at the end of the class, so it maps a Get request of this
		/// message to a Set or Delete response keyed by the same domain.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltDomainRulesRequest, SetOltDomainRulesResponse> ("To Set OLT Domain Rules Response",  0x193, ToSetResponse),
					new MessageConverter<GetOltDomainRulesRequest, DeleteOltDomainRulesResponse> ("To Delete OLT Domain Rules Response",  0x194, ToDeleteResponse)
				};
			}
		}

		/// <summary>
		/// The reverse direction: a Get response, which holds a whole rule set, can be turned into
		/// a Set or Delete request through the forwarding helpers ToSetRequest and ToDeleteRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltDomainRulesResponse, SetOltDomainRulesRequest> ("To Set OLT Domain Rules Request",  0x193, ToSetRequest),
					new MessageConverter<GetOltDomainRulesResponse, DeleteOltDomainRulesRequest> ("To Delete OLT Domain Rules Request",  0x194, ToDeleteRequest)
				};
			}
		}

		/// <summary>
		/// Domain ID is the only field that all six Get, Set and Delete request and response
		/// classes have, so both accessors test for every one of them. This descriptor is the ID
		/// field, the only request field and the first response field.
		/// </summary>
		private class DomainIdIDFieldDescriptor: FieldDescriptor<UInt16>
		{
			public override String ShortName
			{
				get
				{
					return "DomainId";
				}
			}

			public override String LongName
			{
				get
				{
					return "Domain ID";
				}
			}

			public override String Description
			{
				get
				{
					return "Domain ID to manage";
				}
			}

			/// <summary>
			/// A null parent raises ArgumentNullException. A parent of any type outside the six
			/// checked, for example a plain string, falls through every test and raises
			/// ArgumentException.
			/// </summary>
			public override UInt16 GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesRequest)
					return ((GetOltDomainRulesRequest)parent).DomainId;
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).DomainId;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).DomainId;
				if (parent is SetOltDomainRulesResponse)
					return ((SetOltDomainRulesResponse)parent).DomainId;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).DomainId;
				if (parent is DeleteOltDomainRulesResponse)
					return ((DeleteOltDomainRulesResponse)parent).DomainId;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Each branch returns right after its assignment, so the final throw is reached only
			/// when the parent matches none of the six types.
			/// </summary>
			public override void SetValue (Object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesRequest)
				{
					((GetOltDomainRulesRequest)parent).DomainId = value;
					return;
				}
				if (parent is GetOltDomainRulesResponse)
				{
					((GetOltDomainRulesResponse)parent).DomainId = value;
					return;
				}
				if (parent is SetOltDomainRulesRequest)
				{
					((SetOltDomainRulesRequest)parent).DomainId = value;
					return;
				}
				if (parent is SetOltDomainRulesResponse)
				{
					((SetOltDomainRulesResponse)parent).DomainId = value;
					return;
				}
				if (parent is DeleteOltDomainRulesRequest)
				{
					((DeleteOltDomainRulesRequest)parent).DomainId = value;
					return;
				}
				if (parent is DeleteOltDomainRulesResponse)
				{
					((DeleteOltDomainRulesResponse)parent).DomainId = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Flags exist only on the Get response and the Set and Delete requests, the three messages
		/// that carry the full rule set. A Get request, Set response or Delete response passed here
		/// raises ArgumentException.
		/// </summary>
		private class FlagsResponseFieldDescriptor: FieldDescriptor<OltGlobalRulesFlags>
		{
			public override String ShortName
			{
				get
				{
					return "Flags";
				}
			}

			public override String LongName
			{
				get
				{
					return "Flags";
				}
			}

			public override String Description
			{
				get
				{
					return "Global flags";
				}
			}

			/// <summary>
			/// The same three type checks as SetValue, so reading and writing accept exactly the
			/// same parents.
			/// </summary>
			public override OltGlobalRulesFlags GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).Flags;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).Flags;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).Flags;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue (Object parent, OltGlobalRulesFlags value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
				{
					((GetOltDomainRulesResponse)parent).Flags = value;
					return;
				}
				if (parent is SetOltDomainRulesRequest)
				{
					((SetOltDomainRulesRequest)parent).Flags = value;
					return;
				}
				if (parent is DeleteOltDomainRulesRequest)
				{
					((DeleteOltDomainRulesRequest)parent).Flags = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes the downstream count as a Byte, so the count it reports lies in the range 0 to
		/// 255. It overrides no SetValue, so a maintainer who changes the list changes it through
		/// the list descriptor that follows.
		/// </summary>
		private class DownstreamRulesCountResponseFieldDescriptor: FieldDescriptor<Byte>
		{
			public override String ShortName
			{
				get
				{
					return "DownstreamRulesCount";
				}
			}

			public override String LongName
			{
				get
				{
					return "Downstream Rules Count";
				}
			}

			public override String Description
			{
				get
				{
					return "Number of elements in Downstream Rules";
				}
			}

			/// <summary>
			/// False tells framework callers not to write this field. The class overrides only
			/// GetValue, so it gives no write path of its own.
			/// </summary>
			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override Byte GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).DownstreamRulesCount;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).DownstreamRulesCount;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).DownstreamRulesCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for the downstream rule list on the same three messages that carry Flags. The
		/// field type is BoundedList of OltRuleEntry, and GetListInfo supplies the list metadata.
		/// </summary>
		private class DownstreamRulesResponseFieldDescriptor: FieldDescriptor<BoundedList<OltRuleEntry>>
		{
			public override String ShortName
			{
				get
				{
					return "DownstreamRules";
				}
			}

			public override String LongName
			{
				get
				{
					return "Downstream Rules";
				}
			}

			public override String Description
			{
				get
				{
					return "Downstream domain filter rules";
				}
			}

			/// <summary>
			/// Builds the list metadata with 16 and a new instance of this same descriptor, leaving
			/// the first and last arguments null. The upstream list passes the same 16 and the
			/// multicast list passes 4. A new object is returned on each call.
			/// </summary>
			public override IListFieldInfo GetListInfo ()
			{
				return new ListFieldInfo<OltRuleEntry>(null, 16, new DownstreamRulesResponseFieldDescriptor (), null);
			}

			public override BoundedList<OltRuleEntry> GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).DownstreamRules;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).DownstreamRules;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).DownstreamRules;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Replaces the whole list reference on the message rather than editing items. The
			/// matching count field is read from the message and has no setter here, so whatever
			/// keeps the count in step with the list lies outside this descriptor.
			/// </summary>
			public override void SetValue (Object parent, BoundedList<OltRuleEntry> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
				{
					((GetOltDomainRulesResponse)parent).DownstreamRules = value;
					return;
				}
				if (parent is SetOltDomainRulesRequest)
				{
					((SetOltDomainRulesRequest)parent).DownstreamRules = value;
					return;
				}
				if (parent is DeleteOltDomainRulesRequest)
				{
					((DeleteOltDomainRulesRequest)parent).DownstreamRules = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Read-only companion of the upstream list. It follows the same pattern as the downstream
		/// count: the three full-rule-set messages, a Byte value and CanSetValue false.
		/// </summary>
		private class UpstreamRulesCountResponseFieldDescriptor: FieldDescriptor<Byte>
		{
			public override String ShortName
			{
				get
				{
					return "UpstreamRulesCount";
				}
			}

			public override String LongName
			{
				get
				{
					return "Upstream Rules Count";
				}
			}

			public override String Description
			{
				get
				{
					return "Number of elements in Upstream Rules";
				}
			}

			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			/// <summary>
			/// Returns the stored count byte from whichever of the three messages matches. It does
			/// not count the list itself.
			/// </summary>
			public override Byte GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).UpstreamRulesCount;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).UpstreamRulesCount;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).UpstreamRulesCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for the upstream rule list. Its element type is the same OltRuleEntry as the
		/// downstream list, and GetListInfo passes the same 16.
		/// </summary>
		private class UpstreamRulesResponseFieldDescriptor: FieldDescriptor<BoundedList<OltRuleEntry>>
		{
			public override String ShortName
			{
				get
				{
					return "UpstreamRules";
				}
			}

			public override String LongName
			{
				get
				{
					return "Upstream Rules";
				}
			}

			public override String Description
			{
				get
				{
					return "Upstream domain filter rules";
				}
			}

			public override IListFieldInfo GetListInfo ()
			{
				return new ListFieldInfo<OltRuleEntry>(null, 16, new UpstreamRulesResponseFieldDescriptor (), null);
			}

			public override BoundedList<OltRuleEntry> GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).UpstreamRules;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).UpstreamRules;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).UpstreamRules;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// As with the downstream list, assigning here swaps the list object and leaves
			/// UpstreamRulesCount untouched.
			/// </summary>
			public override void SetValue (Object parent, BoundedList<OltRuleEntry> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
				{
					((GetOltDomainRulesResponse)parent).UpstreamRules = value;
					return;
				}
				if (parent is SetOltDomainRulesRequest)
				{
					((SetOltDomainRulesRequest)parent).UpstreamRules = value;
					return;
				}
				if (parent is DeleteOltDomainRulesRequest)
				{
					((DeleteOltDomainRulesRequest)parent).UpstreamRules = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Read-only count for the multicast link list. No SetValue is overridden, so only GetValue
		/// is available.
		/// </summary>
		private class MulticastLinksCountResponseFieldDescriptor: FieldDescriptor<Byte>
		{
			public override String ShortName
			{
				get
				{
					return "MulticastLinksCount";
				}
			}

			public override String LongName
			{
				get
				{
					return "Multicast Links Count";
				}
			}

			public override String Description
			{
				get
				{
					return "Number of elements in Multicast Links";
				}
			}

			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override Byte GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).MulticastLinksCount;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).MulticastLinksCount;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).MulticastLinksCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for the multicast link list. Unlike the rule lists, its elements are
		/// DomainRulesMulticastLink and GetListInfo passes 4 instead of 16.
		/// </summary>
		private class MulticastLinksResponseFieldDescriptor: FieldDescriptor<BoundedList<DomainRulesMulticastLink>>
		{
			public override String ShortName
			{
				get
				{
					return "MulticastLinks";
				}
			}

			public override String LongName
			{
				get
				{
					return "Multicast Links";
				}
			}

			public override String Description
			{
				get
				{
					return "Multicast link rules";
				}
			}

			public override IListFieldInfo GetListInfo ()
			{
				// A new descriptor of this same class is handed to the list metadata, mirroring
				// the two rule-list descriptors.
				return new ListFieldInfo<DomainRulesMulticastLink>(null, 4, new MulticastLinksResponseFieldDescriptor (), null);
			}

			public override BoundedList<DomainRulesMulticastLink> GetValue (Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
					return ((GetOltDomainRulesResponse)parent).MulticastLinks;
				if (parent is SetOltDomainRulesRequest)
					return ((SetOltDomainRulesRequest)parent).MulticastLinks;
				if (parent is DeleteOltDomainRulesRequest)
					return ((DeleteOltDomainRulesRequest)parent).MulticastLinks;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Same shape as the other list setters: it supports three parent types, replaces the
			/// list reference and leaves the count as it is.
			/// </summary>
			public override void SetValue (Object parent, BoundedList<DomainRulesMulticastLink> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetOltDomainRulesResponse)
				{
					((GetOltDomainRulesResponse)parent).MulticastLinks = value;
					return;
				}
				if (parent is SetOltDomainRulesRequest)
				{
					((SetOltDomainRulesRequest)parent).MulticastLinks = value;
					return;
				}
				if (parent is DeleteOltDomainRulesRequest)
				{
					((DeleteOltDomainRulesRequest)parent).MulticastLinks = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Returns new instances on each call, in this order: domain ID, flags, then each count
		/// directly before its list. GetResponseFields returns the same eight in the same order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields ()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor (),
				new FlagsResponseFieldDescriptor (),
				new DownstreamRulesCountResponseFieldDescriptor (),
				new DownstreamRulesResponseFieldDescriptor (),
				new UpstreamRulesCountResponseFieldDescriptor (),
				new UpstreamRulesResponseFieldDescriptor (),
				new MulticastLinksCountResponseFieldDescriptor (),
				new MulticastLinksResponseFieldDescriptor ()
			};
		}

		/// <summary>
		/// Only the domain ID is marked as an ID field. The framework therefore has this one value
		/// to tell one instance of this message from another.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields ()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor ()
			};
		}

		/// <summary>
		/// The Get request carries nothing but the domain ID. This agrees with the Flags, count and
		/// list descriptors, which all reject a GetOltDomainRulesRequest parent.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor ()
			};
		}

		/// <summary>
		/// The response exposes every field, including the three read-only counts. Any field added
		/// to the response needs its descriptor in both this list and GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor (),
				new FlagsResponseFieldDescriptor (),
				new DownstreamRulesCountResponseFieldDescriptor (),
				new DownstreamRulesResponseFieldDescriptor (),
				new UpstreamRulesCountResponseFieldDescriptor (),
				new UpstreamRulesResponseFieldDescriptor (),
				new MulticastLinksCountResponseFieldDescriptor (),
				new MulticastLinksResponseFieldDescriptor ()
			};
		}

		/// <summary>
		/// Bound as a method group by the request converters. It only forwards to the request
		/// object's own ToSetResponse, so what the new response contains is decided there.
		/// </summary>
		private static SetOltDomainRulesResponse ToSetResponse(GetOltDomainRulesRequest source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Forwards to the request's ToDeleteResponse for the 0x194 converter in RequestConverters.
		/// </summary>
		private static DeleteOltDomainRulesResponse ToDeleteResponse(GetOltDomainRulesRequest source)
		{
			return source.ToDeleteResponse();
		}

		/// <summary>
		/// Forwards to the response's ToSetRequest. Whether the flags and lists are copied or
		/// shared with the new request is decided by that method, not here.
		/// </summary>
		private static SetOltDomainRulesRequest ToSetRequest(GetOltDomainRulesResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Forwards to the response's ToDeleteRequest for the 0x194 converter in
		/// ResponseConverters. A null source would fail at this call, since no check comes before
		/// it.
		/// </summary>
		private static DeleteOltDomainRulesRequest ToDeleteRequest(GetOltDomainRulesResponse source)
		{
			return source.ToDeleteRequest();
		}
	}
}
