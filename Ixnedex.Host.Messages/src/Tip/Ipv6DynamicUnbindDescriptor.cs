/*
 * Registers metadata for the IPv6 dynamic unbind message, ID 0x801D, in the Layer3 category. It
 * declares no converters and exposes one field, Param, through a field descriptor that reads and
 * writes Ipv6DynamicUnbindMessage.Param.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Sent whenever a dynamic IP/MAC binding has removed from the OLT
	/// </summary>
	internal class Ipv6DynamicUnbindDescriptor : MessageDescriptor
	{
        public Ipv6DynamicUnbindDescriptor()
            : base(null, typeof(Ipv6DynamicUnbindMessage), (UInt16)0x801D, "Ipv6DynamicUnbind", "IPv6 Dynamic Unbind", "Sent whenever a dynamic IP/MAC binding has removed from the OLT", Categories.Layer3)
        {
        }

		/// <summary>
		/// Both converter lists are empty arrays rather than null, so callers can enumerate them
		/// without a check.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]{};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{};
			}
		}

		/// <summary>
		/// Param is the only field, and it appears both in the full field list and in the response
		/// field list.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new Ipv6DynamicUnbind_Response_ParamFieldDescriptor()};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new Ipv6DynamicUnbind_Response_ParamFieldDescriptor()};
		}
	}

    internal class Ipv6DynamicUnbind_Response_ParamFieldDescriptor : FieldDescriptor<AutoIPv6BindParams,Ipv6DynamicUnbindMessage>
    {
        public Ipv6DynamicUnbind_Response_ParamFieldDescriptor()
            :base("Param", "Param", "Binding parameters")
        {
        }

        public override Ixnedex.Host.Messages.Tip.Structures.AutoIPv6BindParams GetValue(Ipv6DynamicUnbindMessage parent)
        {
            return parent.Param;
        }

        /// <summary>
        /// The assignment goes through the Param setter, so passing null throws
        /// ArgumentNullException.
        /// </summary>
        public override void SetValue(Ipv6DynamicUnbindMessage parent, Ixnedex.Host.Messages.Tip.Structures.AutoIPv6BindParams value)
        {
            parent.Param = value;
        }
    }
}
