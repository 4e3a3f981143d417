/*
 * Publishes the metadata for message 23, which disables an OLT/ONU port: the request and response
 * types, display names, category, and one field descriptor through which generic code reads or
 * writes the port label on either message object. The MessageID of 23 here matches what both
 * DisablePort message classes return from IMessagePart.MessageID. The port label is the only field
 * in every list and is marked as the ID field, matching the SendResult check that throws
 * IDFieldMismatchException when a successful reply's PortToDisable differs from the request's.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Framereader;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class DisablePortDescriptor : MessageDescriptor
	{
		#region Field descriptors
		/// <summary>
		/// Gives by-name access to PortToDisable and accepts both message sides, because the
		/// request and the response each carry that label.
		/// </summary>
		sealed class PortToDisableIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName { get { return "PortToDisable"; } }
			public override string LongName { get { return "Port To Disable"; } }
			public override string Description { get { return "OLT/ONU port to disable"; } }
			public override PortLabel GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Both message classes are sealed, so IsAssignableFrom here amounts to an exact
				// type test. A null parent has already been rejected above, and any other type
				// falls through to the ArgumentException.
				if (parent != null && typeof(DisablePortRequest).IsAssignableFrom(parent.GetType())) { return ((DisablePortRequest)parent).PortToDisable; }
				if (parent != null && typeof(DisablePortResponse).IsAssignableFrom(parent.GetType())) { return ((DisablePortResponse)parent).PortToDisable; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Assignment goes through the PortToDisable property, whose setter throws
				// ArgumentNullException for a null label, so a null value fails here too.
				if (parent != null && typeof(DisablePortRequest).IsAssignableFrom(parent.GetType())) { ((DisablePortRequest)parent).PortToDisable = value; return; }
				if (parent != null && typeof(DisablePortResponse).IsAssignableFrom(parent.GetType())) { ((DisablePortResponse)parent).PortToDisable = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion

		public override Type RequestType { get { return typeof(DisablePortRequest); } }
		public override Type ResponseType { get { return typeof(DisablePortResponse); } }
		public override UInt16 MessageID { get { return 23; } }
		public override string ShortName { get { return "DisablePort"; } }
		public override string LongName { get { return "Disable Port"; } }
		public override string Description { get { return "Disable OLT/ONU port"; } }
		public override ICategory Category { get { return Categories.PortManagement; } }

		/// <summary>
		/// Both arrays are empty, so no conversions are registered for this message in either
		/// direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

		/// <summary>
		/// Each call returns new descriptor instances. The port label is the only field and appears
		/// in all four lists because the request sends it, the response carries it back, and
		/// SendResult compares the two as the ID.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new PortToDisableIDFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new PortToDisableIDFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new PortToDisableIDFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new PortToDisableIDFieldDescriptor() }; }
	}
}
