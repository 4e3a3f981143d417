/*
 * Describes the legacy Get List of Multicast Links message to the framework: its request and
 * response classes, its names, its OLT management category and its single field. That field,
 * Links, exists only on the response and is exposed as a list of MAC addresses through the nested
 * descriptor; the request has no fields. Both converter lists are empty, so this message cannot be
 * turned into any other message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed partial class GetListOfMulticastLinksLegacyDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(GetListOfMulticastLinksLegacyRequest); } }
		public override Type ResponseType { get { return typeof(GetListOfMulticastLinksLegacyResponse); } }
		public override ushort MessageID { get { return MessageOpCode; } }
		public override string ShortName { get { return "GetListOfMulticastLinksLegacy"; } }
		public override string LongName { get { return "Get List of Multicast Links (Legacy)"; } }
		public override string Description { get { return "Gets the list of current multicast links"; } }
		public override ICategory Category { get { return Categories.OltManagement; } }
		
		/// <summary>
		/// Reads and writes the response's Links list. GetListInfo tells the framework the list
		/// entries are MAC addresses.
		/// </summary>
		private class LinksResponseFieldDescriptor : FieldDescriptor<BoundedList<Utilities.MacAddress>>
		{
			public override string ShortName { get { return "Links"; } }
			public override string LongName { get { return "Links"; } }
			public override string Description { get { return "Multicast links"; } }
			
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<Utilities.MacAddress>();
			}

			public override BoundedList<Utilities.MacAddress> GetValue(object parent)
			{
			    if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent is GetListOfMulticastLinksLegacyResponse) { return ((GetListOfMulticastLinksLegacyResponse)parent).Links; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, BoundedList<Utilities.MacAddress> value)
			{
                if (parent == null) { throw new ArgumentNullException("parent"); }
			    // Assigns through the Links setter, which also rejects a list whose MinimumEntries
			    // or MaximumEntries differ from the current list.
			    if(parent is GetListOfMulticastLinksLegacyResponse) { ((GetListOfMulticastLinksLegacyResponse)parent).Links = value; }
			    else { throw new ArgumentException("parent was not of correct type for this field"); }
			}	
		}

		/// <summary>
		/// Returns empty arrays rather than null, so callers can enumerate the result directly.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }

		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }

		/// <summary>
		/// Links is the only field, so this method and GetResponseFields return the same single
		/// descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() 
		{
			return new IFieldDescriptor[]
			{
				new LinksResponseFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields() 
		{
			return new IFieldDescriptor[]
			{
				new LinksResponseFieldDescriptor()
			};
		}
	}
}
