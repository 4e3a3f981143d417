/*
 * Registers the clear-multicast-groups message with the framework: the request and response types,
 * their shared ID 322, names, a description and the category. TargetOnu is the only field and
 * appears in all four field lists. It is also the ID field that SendResult checks for a match.
 * Neither direction has converters.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class TelbezoClearMulticastGroupsNIDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Basic constructor
		/// </summary>
		public TelbezoClearMulticastGroupsNIDescriptor()
			: base(typeof(TelbezoClearMulticastGroupsNIRequest), typeof(TelbezoClearMulticastGroupsNIResponse), ((ushort)(322)), ("TelbezoClearMulticastGroupsNI"), ("TELBEZO Clear Multicast Groups (NI)"), ("Clear all multicast groups from an ONU"), Categories.Telbezo)
		{
		}

		#region IMessageDescriptor2 Members
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// An empty array means no converters apply to the request.
				return new IMessageConverter[] {
			};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
			};
			}
		}

		/// <summary>
		/// Each call builds a new array holding a new field descriptor, so callers never share
		/// instances.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[1];
			fields[0] = new TelbezoClearMulticastGroupsNI_IDField_TargetOnuFieldDescriptor();
			return fields;
		}

		/// <summary>
		/// Lists TargetOnu as the ID field, which is the value a successful response must echo
		/// back.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[1];
			fields[0] = new TelbezoClearMulticastGroupsNI_IDField_TargetOnuFieldDescriptor();
			return fields;
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[1];
			fields[0] = new TelbezoClearMulticastGroupsNI_IDField_TargetOnuFieldDescriptor();
			return fields;
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[1];
			fields[0] = new TelbezoClearMulticastGroupsNI_IDField_TargetOnuFieldDescriptor();
			return fields;
		}
		#endregion
	}

	/// <summary>
	/// Reads and writes TargetOnu on either message type through its property. A null assignment
	/// therefore throws ArgumentNullException, and an equal one raises no change event.
	/// </summary>
	class TelbezoClearMulticastGroupsNI_IDField_TargetOnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, TelbezoClearMulticastGroupsNIRequest, TelbezoClearMulticastGroupsNIResponse>
	{
		public TelbezoClearMulticastGroupsNI_IDField_TargetOnuFieldDescriptor()
			: base("TargetOnu", ("Target ONU"), ("Target ONU MAC address"))
		{
		}

		public override Utilities.MacAddress GetValue(TelbezoClearMulticastGroupsNIRequest parent)
		{
			return parent.TargetOnu;
		}
		public override void SetValue(TelbezoClearMulticastGroupsNIRequest parent, Utilities.MacAddress value)
		{
			parent.TargetOnu = value;
		}
		public override Utilities.MacAddress GetValue(TelbezoClearMulticastGroupsNIResponse parent)
		{
			return parent.TargetOnu;
		}
		public override void SetValue(TelbezoClearMulticastGroupsNIResponse parent, Utilities.MacAddress value)
		{
			parent.TargetOnu = value;
		}
	}
}
