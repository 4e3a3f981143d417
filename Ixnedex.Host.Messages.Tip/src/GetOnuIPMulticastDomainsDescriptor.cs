/*
 * Describes message 0x1AD to the message framework. Its request names one ONU, and its response
 * carries that ONU with a list of multicast domain configurations. The descriptor gives the
 * request and response classes, display names and the Igmp category, plus per-field accessors that
 * read and write values on message objects by their runtime type. Onu is the only ID field and
 * appears in both directions, while the domain count and list appear only in the response.
 * Converters turn a Get request into an Add response and a Get response into an Add request, and
 * the field accessors also accept those Add types, so the same fields work on converted messages.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UInt8 = System.Byte;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetOnuIPMulticastDomainsDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(GetOnuIPMulticastDomainsRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetOnuIPMulticastDomainsResponse); }
		}

		/// <summary>
		/// 0x1AD is 429 in decimal, the same value the request and response classes return from
		/// IMessagePart.MessageID, so these IDs must change together.
		/// </summary>
		public override UInt16 MessageID
		{
			[DebuggerStepThrough()]
			get { return (UInt16)0x1AD; }
		}

		public override string ShortName
		{
			[DebuggerStepThrough()]
			get { return "GetOnuIPMulticastDomains"; }
		}

		public override string LongName
		{
			[DebuggerStepThrough()]
			get { return "Get ONU IP Multicast Domains"; }
		}

		public override string Description
		{
			[DebuggerStepThrough()]
			get { return "Manage ONU Multicast Domains"; }
		}

		public override ICategory Category
		{
			[DebuggerStepThrough()]
			get { return Ixnedex.Host.Messages.Tip.Categories.Igmp; }
		}

		/// <summary>
		/// The single request converter maps a Get request to an Add response under message ID
		/// 0x1AE. The anonymous delegate only forwards to ToAddResponse, which copies just the Onu.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			[DebuggerStepThrough()]
			get { return new IMessageConverter[]{new MessageConverter<GetOnuIPMulticastDomainsRequest, AddOnuIPMulticastDomainsResponse>("To Add ONU IP Multicast Domains Response", (ushort)0x1AE, delegate(GetOnuIPMulticastDomainsRequest source){return ToAddResponse(source);})};}
		}

		/// <summary>
		/// The matching response converter maps a Get response to an Add request under 0x1AE,
		/// copying both Onu and the domain list through ToAddRequest, so a read result becomes an
		/// Add request carrying the same domains.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			[DebuggerStepThrough()]
			get { return new IMessageConverter[]{new MessageConverter<GetOnuIPMulticastDomainsResponse, AddOnuIPMulticastDomainsRequest>("To Add ONU IP Multicast Domains Request", (ushort)0x1AE, delegate(GetOnuIPMulticastDomainsResponse source){return ToAddRequest(source);})};}
		}

		private static AddOnuIPMulticastDomainsResponse ToAddResponse(GetOnuIPMulticastDomainsRequest source)
		{
			return source.ToAddResponse();
		}

		private static AddOnuIPMulticastDomainsRequest ToAddRequest(GetOnuIPMulticastDomainsResponse source)
		{
			return source.ToAddRequest();
		}

		/// <summary>
		/// Each call builds fresh descriptor instances. The full set is the union of request and
		/// response fields, and it equals GetResponseFields here because the request holds only
		/// Onu.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor(), new DomainsCountResponseFieldDescriptor(), new DomainsResponseFieldDescriptor()};
		}
 
		/// <summary>
		/// Only Onu identifies the message; the request's SendResult compares this same value
		/// between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor()};
		}
 
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor()};
		}
 
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor(), new DomainsCountResponseFieldDescriptor(), new DomainsResponseFieldDescriptor()};
		}
 
		/// <summary>
		/// Accessor for Onu, shared by the Get and Add request and response types so that it still
		/// works after a conversion.
		/// </summary>
		private sealed class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				[DebuggerStepThrough()]
				get { return "Onu"; }
			}
 
			public override string LongName
			{
				[DebuggerStepThrough()]
				get { return "ONU"; }
			}
 
			public override string Description
			{
				[DebuggerStepThrough()]
				get { return "Target ONU"; }
			}
 
			[DebuggerStepThrough()]
			public override MacAddress GetValue(object parent)
			{
				// A null parent fails with ArgumentNullException before any type test. The type
				// tests then run in order, the first matching type supplies the value, and a
				// parent of any other type ends in ArgumentException.
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(GetOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuIPMulticastDomainsRequest)parent).Onu;
				}
				if ((parent != null) && typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuIPMulticastDomainsResponse)parent).Onu;
				}
				if ((parent != null) && typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((AddOnuIPMulticastDomainsRequest)parent).Onu;
				}
				if ((parent != null) && typeof(AddOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((AddOnuIPMulticastDomainsResponse)parent).Onu;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
 
			[DebuggerStepThrough()]
			public override void SetValue(object parent, MacAddress value)
			{
				// Uses the same type order as GetValue and writes through each type's Onu setter;
				// in the two Get types that setter rejects null.
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(GetOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuIPMulticastDomainsRequest)parent).Onu = (MacAddress)value;
				}
				else if ((parent != null) && typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuIPMulticastDomainsResponse)parent).Onu = (MacAddress)value;
				}
				else if ((parent != null) && typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))
				{
					((AddOnuIPMulticastDomainsRequest)parent).Onu = (MacAddress)value;
				}
				else if ((parent != null) && typeof(AddOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))
				{
					((AddOnuIPMulticastDomainsResponse)parent).Onu = (MacAddress)value;
				}
				else throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
 
		/// <summary>
		/// Read-only field whose value is derived from the length of the domain list, so it has no
		/// SetValue and reports CanSetValue false; to change the count, change Domains.
		/// </summary>
		private sealed class DomainsCountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				[DebuggerStepThrough()]
				get { return "DomainsCount"; }
			}
 
			public override string LongName
			{
				[DebuggerStepThrough()]
				get { return "Domains Count"; }
			}
 
			public override string Description
			{
				[DebuggerStepThrough()]
				get { return "Number of elements in Domains"; }
			}

			public override bool CanSetValue
			{
				[DebuggerStepThrough()]
				get { return false; } }
 
			[DebuggerStepThrough()]
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				// Only the Get response and the Add request carry domains, so a Get request or an
				// Add response passed here ends in ArgumentException.
				if ((parent != null) && typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuIPMulticastDomainsResponse)parent).DomainsCount;
				}
				if ((parent != null) && typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((AddOnuIPMulticastDomainsRequest)parent).DomainsCount;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
 
		/// <summary>
		/// Accessor for the domain list, available on the same two types as the count.
		/// </summary>
		private sealed class DomainsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuMulticastDomainConfig>>
		{
			public override string ShortName
			{
				[DebuggerStepThrough()]
				get { return "Domains"; }
			}
 
			public override string LongName
			{
				[DebuggerStepThrough()]
				get { return "Domains"; }
			}
 
			public override string Description
			{
				[DebuggerStepThrough()]
				get { return "ONU multicast domains"; }
			}
 
			[DebuggerStepThrough()]
			public override IListFieldInfo GetListInfo()
			{
				// The 16 matches the maximum entry count the Get response gives its domain list,
				// and a new instance of this same descriptor is passed along with it.
				return new ListFieldInfo<OnuMulticastDomainConfig>(null, 16, new DomainsResponseFieldDescriptor(), null);
			}
 
			[DebuggerStepThrough()]
			public override BoundedList<OnuMulticastDomainConfig> GetValue(object parent)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuIPMulticastDomainsResponse)parent).Domains;
				}
				if ((parent != null) && typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((AddOnuIPMulticastDomainsRequest)parent).Domains;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
 
			[DebuggerStepThrough()]
			public override void SetValue(object parent, BoundedList<OnuMulticastDomainConfig> value)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				// Assigning the Get response's Domains goes through its setter, which rejects null
				// and any list whose minimum and maximum entry bounds differ from the current
				// list.
				if ((parent != null) && typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuIPMulticastDomainsResponse)parent).Domains = (BoundedList<OnuMulticastDomainConfig>)value;
				}
				else if ((parent != null) && typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))
				{
					((AddOnuIPMulticastDomainsRequest)parent).Domains = (BoundedList<OnuMulticastDomainConfig>)value;
				}
				else throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
