/*
 * Registers message 308 with the framework, pairing the clear-multicast-groups request and
 * response types, and describes their single field. TargetPort is returned as the only ID, request
 * and response field, and both converter lists are empty. The field descriptor reads and writes
 * TargetPort on either message type through its property.
 */
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	class TelbezoClearMulticastGroupsDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Binds the request and response types to message ID 308 under the TELBEZO category; the ID
		/// must match both classes' MessageID.
		/// </summary>
		public TelbezoClearMulticastGroupsDescriptor()
			: base(typeof(TelbezoClearMulticastGroupsRequest), typeof(TelbezoClearMulticastGroupsResponse),
				308, "TelbezoClearMulticastGroups","TELBEZO Clear Multicast Groups","Clear all multicast groups from a port", Categories.Telbezo)
		{}
		
		/// <summary>
		/// Returns a new empty array, so no converters are offered for this message's request or
		/// response.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] {
			}; }
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {
			}; }
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
			new TelbezoClearMulticastGroups_IDField_TargetPortFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Listing TargetPort as an ID field matches the check SendResult makes between request and
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
			new TelbezoClearMulticastGroups_IDField_TargetPortFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
			new TelbezoClearMulticastGroups_IDField_TargetPortFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
			new TelbezoClearMulticastGroups_IDField_TargetPortFieldDescriptor()
			};
		}
	}
	

	class TelbezoClearMulticastGroups_IDField_TargetPortFieldDescriptor :
		Ixnedex.Host.MessageFramework.FieldDescriptor<TelbezoOnuPortLabelBase,
		TelbezoClearMulticastGroupsRequest, TelbezoClearMulticastGroupsResponse>
	{
		/// <summary>
		/// Writes go through the TargetPort setters, so a null value throws ArgumentNullException
		/// on either message type.
		/// </summary>
		public TelbezoClearMulticastGroups_IDField_TargetPortFieldDescriptor()
			: base("TargetPort", "Target Port", "Target ONU port")
		{ }

		public override TelbezoOnuPortLabelBase
			GetValue(TelbezoClearMulticastGroupsRequest parent)
		{ return parent.TargetPort; }

		public override void SetValue(TelbezoClearMulticastGroupsRequest parent, TelbezoOnuPortLabelBase value)
		{ parent.TargetPort = value; }

		public override TelbezoOnuPortLabelBase GetValue(TelbezoClearMulticastGroupsResponse parent)
		{ return parent.TargetPort; }

		public override void SetValue(TelbezoClearMulticastGroupsResponse parent, TelbezoOnuPortLabelBase value)
		{ parent.TargetPort = value; }
	}}
