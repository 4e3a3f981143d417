/*
 * Defines the reply to the set-ONU-queue-configuration message (ID 0x0058), which carries only the
 * ONU's MAC address and packs it as six bytes, plus the descriptor that registers this message
 * pair with the message framework. The descriptor names the request and response types, supplies
 * converters that turn a set request into a get response and a set response into a get request (ID
 * 0x0057), and lists field descriptors. Each field descriptor reads or writes one property by
 * checking the runtime type of the parent object against the get/set request and response classes.
 * The ID must agree between the response's MessageID and the descriptor's MessageID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to a set-queue-configuration request; it echoes back only the ONU MAC, not the uplink,
    /// port or flooding data the request carries.
    /// </summary>
    public sealed class SetOnuQueueConfigurationResponse : PackableBase, IMessageResponse, IEquatable<SetOnuQueueConfigurationResponse>
    {
        /// <summary>
        /// Never null: the constructor assigns a default MacAddress and the setter rejects null, so
        /// Pack, Unpack, Equals and Clone can dereference it without checks.
        /// </summary>
        private MacAddress onuMac;

        public SetOnuQueueConfigurationResponse()
        {
            onuMac = new MacAddress();
        }

        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                // Guards the invariant above; the length must match the current field only in the
                // sense that any MacAddress is accepted.
                if (value == null) { throw new ArgumentNullException(); }
                this.onuMac = value;
            }
        }

        #region IMessagePart Members

        /// <summary>
        /// Must stay equal to SetOnuQueueConfigurationDescriptor.MessageID so a reply with this ID
        /// is matched to this type.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0058; }
        }

        #endregion

        #region IEquatable<SetOnuQueueConfigurationResponse> Members

        /// <summary>
        /// Equality rests solely on the MAC; a null argument gives false, and the cast to Object
        /// makes that test a reference comparison.
        /// </summary>
        public Boolean Equals(SetOnuQueueConfigurationResponse other)
        {
            if ((Object)other == null) { return false; }

            return this.OnuMac.Equals(other.OnuMac);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// The wire body is the MAC bytes alone, so GetByteLength must report the count that
        /// OnuMac.Pack writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
        }

        /// <summary>
        /// Fills the existing MacAddress in place instead of assigning a new one, so callers
        /// holding the OnuMac reference see the unpacked value.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.OnuMac.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public Int32 GetByteLength()
        {
            Int32 bytes = 0;
            // Six bytes, the length of a MAC address and the only packed field; if more fields are
            // packed, this total must grow with them.
            bytes += 6;
            return bytes;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a deep clone of this object. This method is equivalent to calling the type-specific clone method.
        /// </summary>
        Object ICloneable.Clone()
        {
            // Forwards to the typed Clone so both entry points give the same copy.
            return this.Clone();
        }

        /// <summary>
        /// Creates a deep clone of this object.
        /// </summary>
        public new SetOnuQueueConfigurationResponse Clone()
        {
            SetOnuQueueConfigurationResponse clone = new SetOnuQueueConfigurationResponse();
            // Assigns a clone of the MAC through the setter instead of sharing the reference, so
            // later edits to either object's MAC do not leak into the other.
            clone.OnuMac = this.OnuMac.Clone();
            return clone;
        }

        #endregion

        /// <summary>
        /// Builds a get request addressed to the same ONU, which lets a caller query the
        /// configuration that a set reply confirms; the descriptor's response converter calls this.
        /// </summary>
        public GetOnuQueueConfigurationRequest ToGetRequest()
        {
            GetOnuQueueConfigurationRequest response = new GetOnuQueueConfigurationRequest();
            response.OnuMac = this.OnuMac.Clone();
            return response;
        }
    }

	/// <summary>
	/// Registers the set-ONU-queue-configuration pair: its types, ID, names, category, converters
	/// and the fields that framework code reads or writes by name.
	/// </summary>
	internal sealed class SetOnuQueueConfigurationDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(SetOnuQueueConfigurationRequest); } }
		public override Type ResponseType { get { return typeof(SetOnuQueueConfigurationResponse); } }

		#region IMessageDescriptor Members

        /// <summary>
        /// Must equal the MessageID the response reports through IMessagePart.
        /// </summary>
        public override UInt16 MessageID { get { return (UInt16)0x0058; } }
		public override String ShortName { get { return "SetOnuQueueConfiguration"; } }
		public override String LongName { get { return "Set ONU Queue Configuration"; } }
		public override String Description { get { return "Manages ONU queue configuration"; } }
		public override ICategory Category { get { return Categories.OnuManagement; } }

		/// <summary>
		/// Each call returns a new array; the single converter maps a set request to a get response
		/// of ID 0x0057 through ToGetResponse, so the values being set can be shown as a get reply.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get {
			return new IMessageConverter[] {
				new MessageConverter<SetOnuQueueConfigurationRequest, GetOnuQueueConfigurationResponse>("To Get ONU Queue Configuration Response", 0x0057, ToGetResponse)
			};
		} }

		/// <summary>
		/// The single converter maps a set response to a get request of ID 0x0057, carrying the ONU
		/// MAC over via ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get {
			return new IMessageConverter[] {
				new MessageConverter<SetOnuQueueConfigurationResponse, GetOnuQueueConfigurationRequest>("To Get ONU Queue Configuration Request", 0x0057, ToGetRequest)
			};
		} }
		/// <summary>
		/// Static adapters whose signatures fit the delegate MessageConverter expects; each simply
		/// forwards to the message's own conversion method.
		/// </summary>
		private static GetOnuQueueConfigurationResponse ToGetResponse(SetOnuQueueConfigurationRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetOnuQueueConfigurationRequest ToGetRequest(SetOnuQueueConfigurationResponse source)
		{
			return source.ToGetRequest();
		}

		#endregion

		/// <summary>
		/// The full field set is the MAC plus three count/list pairs; the count descriptors are
		/// read-only because they override CanSetValue to false.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor(), new UpLinksCountResponseFieldDescriptor(), new UpLinksResponseFieldDescriptor(), new DnPortsCountResponseFieldDescriptor(), new DnPortsResponseFieldDescriptor(), new FloodingQueueSizesCountResponseFieldDescriptor(), new FloodingQueueSizesResponseFieldDescriptor() }; }
		/// <summary>
		/// Only the MAC identifies the message, as it is the one field present on all four related
		/// message types.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor(), new UpLinksCountResponseFieldDescriptor(), new UpLinksResponseFieldDescriptor(), new DnPortsCountResponseFieldDescriptor(), new DnPortsResponseFieldDescriptor(), new FloodingQueueSizesCountResponseFieldDescriptor(), new FloodingQueueSizesResponseFieldDescriptor() }; }
		/// <summary>
		/// The response fields list only the MAC, matching what the response packs and what its
		/// Pack method writes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor() }; }

		#region Parameter Descriptors

		/// <summary>
		/// The only descriptor that accepts all four message types, because each of them carries an
		/// OnuMac property.
		/// </summary>
		private class OnuMacIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override String ShortName { get { return "OnuMac"; } }
			public override String LongName { get { return "ONU MAC"; } }
			public override String Description { get { return "ONU to configure"; } }

			public override MacAddress GetValue(Object parent)
			{
				// A null parent throws ArgumentNullException before any type test runs.
				if (parent == null) { throw new ArgumentNullException("parent"); }

				// Tests run in order and the first match wins; for example, a
				// SetOnuQueueConfigurationResponse fails the first three tests and is read by the
				// fourth.
				if (parent != null && typeof(GetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationRequest)parent).OnuMac; }
				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationResponse)parent).OnuMac; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationRequest)parent).OnuMac; }
				if (parent != null && typeof(SetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationResponse)parent).OnuMac; }

				// Any other parent type, such as a message from another pair, ends here with
				// ArgumentException.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The value goes through each type's OnuMac setter; for
			/// SetOnuQueueConfigurationResponse that setter throws ArgumentNullException on a null
			/// value.
			/// </summary>
			public override void SetValue(Object parent, MacAddress value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((GetOnuQueueConfigurationRequest)parent).OnuMac = value; return; }
				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuQueueConfigurationResponse)parent).OnuMac = value; return; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuQueueConfigurationRequest)parent).OnuMac = value; return; }
				if (parent != null && typeof(SetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((SetOnuQueueConfigurationResponse)parent).OnuMac = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Count fields accept only the get response and set request, the two types that carry the
		/// lists; a set response or get request as parent throws ArgumentException.
		/// </summary>
		private class UpLinksCountResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override String ShortName { get { return "UpLinksCount"; } }
			public override String LongName { get { return "Up Links Count"; } }
			public override String Description { get { return "Number of elements in Up Links"; } }
			public override Boolean CanSetValue { get { return false; } }

			public override Byte GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationResponse)parent).UpLinksCount; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationRequest)parent).UpLinksCount; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// GetListInfo builds a new instance of this descriptor for the list info on every call;
		/// the number passed differs per list, 8 here against 4 for DnPorts and 1 for
		/// FloodingQueueSizes.
		/// </summary>
		private class UpLinksResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuQueueConfigGroup>>
		{
			public override String ShortName { get { return "UpLinks"; } }
			public override String LongName { get { return "Up Links"; } }
			public override String Description { get { return "Upstream configuration -- logical links"; } }
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<Structures.OnuQueueConfigGroup>(null, 8, new UpLinksResponseFieldDescriptor());
			}

			public override BoundedList<Structures.OnuQueueConfigGroup> GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationResponse)parent).UpLinks; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationRequest)parent).UpLinks; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Replaces the whole list on the parent through its property setter; any check on the
			/// list's bounds happens in that setter, not here.
			/// </summary>
			public override void SetValue(Object parent, BoundedList<Structures.OnuQueueConfigGroup> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuQueueConfigurationResponse)parent).UpLinks = value; return; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuQueueConfigurationRequest)parent).UpLinks = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Same pattern as UpLinksCount: read-only, and valid only on the get response and set
		/// request.
		/// </summary>
		private class DnPortsCountResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override String ShortName { get { return "DnPortsCount"; } }
			public override String LongName { get { return "Dn Ports Count"; } }
			public override String Description { get { return "Number of elements in Dn Ports"; } }
			public override Boolean CanSetValue { get { return false; } }

			public override Byte GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationResponse)parent).DnPortsCount; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationRequest)parent).DnPortsCount; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Mirrors UpLinksResponseFieldDescriptor for the downstream list, passing 4 to
		/// ListFieldInfo instead of 8.
		/// </summary>
		private class DnPortsResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuQueueConfigGroup>>
		{
			public override String ShortName { get { return "DnPorts"; } }
			public override String LongName { get { return "Dn Ports"; } }
			public override String Description { get { return "Downstream configuration -- user ports"; } }
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<Structures.OnuQueueConfigGroup>(null, 4, new DnPortsResponseFieldDescriptor());
			}

			public override BoundedList<Structures.OnuQueueConfigGroup> GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationResponse)parent).DnPorts; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationRequest)parent).DnPorts; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// As with UpLinks, the assignment goes through the parent's DnPorts setter, and a
			/// parent of any other type throws ArgumentException.
			/// </summary>
			public override void SetValue(Object parent, BoundedList<Structures.OnuQueueConfigGroup> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuQueueConfigurationResponse)parent).DnPorts = value; return; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuQueueConfigurationRequest)parent).DnPorts = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Read-only count for the flooding-size list, and valid on the same two parent types as
		/// the other counts.
		/// </summary>
		private class FloodingQueueSizesCountResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override String ShortName { get { return "FloodingQueueSizesCount"; } }
			public override String LongName { get { return "Flooding Queue Sizes Count"; } }
			public override String Description { get { return "Number of elements in Flooding Queue Sizes"; } }
			public override Boolean CanSetValue { get { return false; } }

			public override Byte GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationResponse)parent).FloodingQueueSizesCount; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationRequest)parent).FloodingQueueSizesCount; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Handles the flooding queue sizes, a list of single bytes rather than OnuQueueConfigGroup
		/// entries, passing 1 to ListFieldInfo.
		/// </summary>
		private class FloodingQueueSizesResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
		{
			public override String ShortName { get { return "FloodingQueueSizes"; } }
			public override String LongName { get { return "Flooding Queue Sizes"; } }
			public override String Description { get { return "Flooding queue sizes"; } }
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<Byte>(null, 1, new FloodingQueueSizesResponseFieldDescriptor());
			}

			public override BoundedList<Byte> GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuQueueConfigurationResponse)parent).FloodingQueueSizes; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuQueueConfigurationRequest)parent).FloodingQueueSizes; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the byte list through the FloodingQueueSizes setter of the get response or
			/// set request; a parent of any other type reaches the final ArgumentException.
			/// </summary>
			public override void SetValue(Object parent, BoundedList<Byte> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuQueueConfigurationResponse)parent).FloodingQueueSizes = value; return; }
				if (parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuQueueConfigurationRequest)parent).FloodingQueueSizes = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
	}
}
