/*
 * Describes the delete-link-SLA message to the message framework. It names the request and
 * response types, gives the message a numeric ID, names and a category, and exposes one
 * MAC-address field, Target, through a nested field descriptor. The framework reads and writes
 * Target on either the request or the response object through that descriptor. The same field is
 * reported as the ID field, the only request field and the only response field. No converters to
 * other message types are offered.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class DeleteLinkSlaDescriptor : MessageDescriptor
    {
		/// <summary>
		/// Reads and writes Target on either message object without the caller knowing which of the
		/// two it holds. The type is chosen at run time by testing the object against the request
		/// type first, then the response type.
		/// </summary>
		private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override String ShortName
			{
				get { return "Target"; }
			}
			public override String LongName
			{
				get { return "Target"; }
			}
			public override String Description
			{
				get { return "Target logical link"; }
			}
			public override MacAddress GetValue(object parent)
			{
				// A null parent fails here, naming the parameter, before any type test. An object
				// of any other type falls through both tests to the ArgumentException at the end.
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent != null && typeof(DeleteLinkSlaRequest).IsAssignableFrom(parent.GetType()))
				{ return ((DeleteLinkSlaRequest)parent).Target; }
				if (parent != null && typeof(DeleteLinkSlaResponse).IsAssignableFrom(parent.GetType()))
				{ return ((DeleteLinkSlaResponse)parent).Target; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent != null && typeof(DeleteLinkSlaRequest).IsAssignableFrom(parent.GetType()))
				{ ((DeleteLinkSlaRequest)parent).Target = value; return; }
				if (parent != null && typeof(DeleteLinkSlaResponse).IsAssignableFrom(parent.GetType()))
				{ ((DeleteLinkSlaResponse)parent).Target = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

        public override Type RequestType { get { return typeof(DeleteLinkSlaRequest); } }
        public override Type ResponseType { get { return typeof(DeleteLinkSlaResponse); } }

        public override UInt16 MessageID { get { return 398; } }
        public override String ShortName { get { return "DeleteLinkSla"; } }
        public override String LongName { get { return "Delete Link SLA"; } }
        public override String Description { get { return "Delete link SLA"; } }

        public override ICategory Category { get { return Categories.SlaControl; } }

        /// <summary>
        /// Both converter lists are empty arrays rather than null, so callers can enumerate them
        /// without a null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        { get { var conv = new IMessageConverter[] { }; return conv; } }
        public override IEnumerable<IMessageConverter> ResponseConverters
        { get { var conv = new IMessageConverter[] { }; return conv; } }

        /// <summary>
        /// Each of the four field lists builds a fresh array with a new descriptor instance on
        /// every call. All four hold the same single Target field, so the message has no field
        /// outside its ID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
			return fields;
		}
    }
}
