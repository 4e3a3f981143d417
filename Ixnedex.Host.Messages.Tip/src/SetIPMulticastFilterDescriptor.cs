/*
 * Describes the set-IP-multicast-filter message (ID 0x1BF) to the message framework: its request
 * and response types, display names, IGMP category and the fields a generic tool can read or
 * write. No conversions to other messages are offered, so both converter lists are empty. The
 * request carries an ONU port and an enabled flag, while the response only echoes the port. That
 * is why the two field sets differ and why the port serves as the ID field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetIPMulticastFilterDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(SetIPMulticastFilterRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetIPMulticastFilterResponse); }
		}

		public override ushort MessageID
		{
			get { return 0x1BF; }
		}

		public override string ShortName
		{
			get { return "SetIPMulticastFilter"; }
		}

		public override String LongName
		{
			get { return "Set IP Multicast Filter"; }
		}

		public override String Description
		{
			get { return "Set ONU IGMP Filter (Velbenex)"; }
		}

		public override ICategory Category
		{
			get { return Categories.Igmp; }
		}

		/// <summary>
		/// Returns an empty array rather than null, so enumerating the converters simply yields
		/// nothing.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		/// <summary>
		/// All fields: the port key plus the enabled flag, which exists only on the request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuPortIDFieldDescriptor(),
				new EnabledRequestFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{ 
				new OnuPortIDFieldDescriptor(),
				new EnabledRequestFieldDescriptor()
			};
		}

		/// <summary>
		/// The response echoes just the port, so the enabled flag is not listed here.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
		}

		#region Fields

		#region OnuPortIDFieldDescriptor

		/// <summary>
		/// Reads and writes the ONU port label on both the request and the response. The first
		/// matching type wins, a null parent throws ArgumentNullException and any other type throws
		/// ArgumentException.
		/// </summary>
		private class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName
			{
				get { return "OnuPort"; }
			}

			public override string LongName
			{
				get { return "ONU Port"; }
			}

			public override string Description
			{
				get { return "Target ONU port"; }
			}

			public override PortLabel GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(SetIPMulticastFilterRequest).IsAssignableFrom(parent.GetType()))
					return ((SetIPMulticastFilterRequest)parent).OnuPort;
				if (parent != null && typeof(SetIPMulticastFilterResponse).IsAssignableFrom(parent.GetType()))
					return ((SetIPMulticastFilterResponse)parent).OnuPort;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Mirrors the type tests in GetValue; an unmatched type lands in the final else
				// and throws.
				if (parent != null && typeof(SetIPMulticastFilterRequest).IsAssignableFrom(parent.GetType())) { ((SetIPMulticastFilterRequest)parent).OnuPort = value; }
				else if (parent != null && typeof(SetIPMulticastFilterResponse).IsAssignableFrom(parent.GetType())) { ((SetIPMulticastFilterResponse)parent).OnuPort = value; }
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion

		#region EnabledRequestFieldDescriptor

		/// <summary>
		/// Only the request carries the filter flag, so any other parent, including the response,
		/// throws ArgumentException on read or write.
		/// </summary>
		private class EnabledRequestFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override string ShortName
			{
				get { return "Enabled"; }
			}

			public override string LongName
			{
				get { return "Enabled"; }
			}

			public override string Description
			{
				get { return "Whether or not IGMP filter is enabled"; }
			}

			public override Boolean GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(SetIPMulticastFilterRequest).IsAssignableFrom(parent.GetType()))
					return ((SetIPMulticastFilterRequest)parent).Enabled;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(SetIPMulticastFilterRequest).IsAssignableFrom(parent.GetType())) { ((SetIPMulticastFilterRequest)parent).Enabled = value; }
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion

		#endregion
	}
}
