/*
 * Presents a TkMessageBase as a flat set of properties for property-grid style consumers. Optional
 * header fields come first, followed by the message's shown fields. Header entries are
 * MessageHeaderPropertyDescriptor<T> objects that read and write Info.MessageHeader through
 * delegates. GetPropertyOwner routes those entries to the header and every other entry to the
 * message. Type-level queries are forwarded to TypeDescriptor for the message, which is read from
 * Info.MessageInstance on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using VelvaLin;

namespace SharedControls.TkMessageEditor {
	public class TkMessageTypeDescriptor : ICustomTypeDescriptor {
		/// <summary>
		/// Every header descriptor passes the same name, "HeaderAttr", to the base, so only
		/// DisplayName (taken from FieldName) tells them apart. Reset is not supported, and the
		/// value is always reported as worth serializing. GetPropertyOwner checks for this base
		/// type.
		/// </summary>
		private abstract class MessageHeaderPropertyDescriptorBase : PropertyDescriptor {
			public string FieldDescription { get; set; }
			public string FieldName { get; set; }
			public MessageHeaderPropertyDescriptorBase()
				: base("HeaderAttr", new Attribute[] { }) { }
			public override bool CanResetValue(object component) { return false; }
			public override Type ComponentType => typeof(TkMessageHeader);
			public override void ResetValue(object component) { throw new InvalidOperationException(); }
			public override bool ShouldSerializeValue(object component) { return true; }
			public override string DisplayName => FieldName;
			public override string Description => FieldDescription;
		}

		/// <summary>
		/// Both GetValue and SetValue cast the component to TkMessageHeader before calling the
		/// delegates. They therefore expect the header, not the message, which GetPropertyOwner
		/// supplies.
		/// </summary>
		private class MessageHeaderPropertyDescriptor<T> : MessageHeaderPropertyDescriptorBase {
			public MessageHeaderPropertyDescriptor() {
				ForceReadOnly = null;
			}

			public delegate T HeaderValueGetter(TkMessageHeader header);
			public delegate void HeaderValueSetter(TkMessageHeader header, T value);
			public HeaderValueGetter ValueGetter { get; set; }
			public HeaderValueSetter ValueSetter { get; set; }
			public bool? ForceReadOnly { get; set; }

			public override object GetValue(object component) {
				return ValueGetter((TkMessageHeader)component);
			}

			/// <summary>
			/// A set ForceReadOnly takes precedence; otherwise a descriptor is read-only exactly
			/// when it has no setter. For example, with ReadOnly false, Correlation Tag gets a null
			/// ForceReadOnly and is editable because it has a setter.
			/// </summary>
			public override bool IsReadOnly {
				get {
					if (ForceReadOnly.HasValue) {
						return ForceReadOnly.Value;
					} else {
						return ValueSetter == null;
					}
				}
			}

			public override Type PropertyType => typeof(T);

			public override void SetValue(object component, object value) {
				ValueSetter((TkMessageHeader)component, (T)value);
			}
		}

		public TkMessageEditorInfo Info { get; set; }
		public bool ReadOnly { get; set; }

		public TkMessageBase Message => Info.MessageInstance;

		public TkMessageTypeDescriptor(TkMessageEditorInfo info, bool readOnly) {
			Info = info;
			ReadOnly = readOnly;
		}

		public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(Message);
		public string GetClassName() => TypeDescriptor.GetClassName(Message);
		public string GetComponentName() => TypeDescriptor.GetComponentName(Message);
		public TypeConverter GetConverter() => TypeDescriptor.GetConverter(Message);
		public EventDescriptor GetDefaultEvent() => null;
		public PropertyDescriptor GetDefaultProperty() => null;
		public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(Message, editorBaseType);
		public EventDescriptorCollection GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(Message, attributes);
		public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(Message);

		/// <summary>
		/// The attributes filter is not applied. The order is fixed: header descriptors first, then
		/// one descriptor per shown field of the message's runtime type.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
			List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();

			descriptors.AddRange(GetHeaderPropertyDescriptors());

			foreach(FieldInfo field in TkMessageEditorMethods.GetAllShownFields(Info, Message.GetType())) {
				// Each field descriptor is created with list index -1. When ReadOnly is set it is
				// forced read-only; null leaves the decision to the descriptor itself.
				descriptors.Add(new TkMessagePropertyDescriptor(Info, field, -1, ReadOnly ? (bool?)true : (bool?)null));
			}

			return new PropertyDescriptorCollection(descriptors.ToArray());
		}

		public PropertyDescriptorCollection GetProperties() {
			return GetProperties(null);
		}

		/// <summary>
		/// Without this routing, the header descriptors' cast to TkMessageHeader would receive the
		/// message object.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) {
			if(pd is MessageHeaderPropertyDescriptorBase) {
				return Info.MessageHeader;
			} else {
				return Message;
			}
		}

		/// <summary>
		/// One descriptor is added for each field the header reports as present, in this order:
		/// message ID, correlation tag, length, return code, sequence number.
		/// </summary>
		private List<PropertyDescriptor> GetHeaderPropertyDescriptors() {
			List<PropertyDescriptor> attrs = new List<PropertyDescriptor>();

			if(Info.MessageHeader.HasMessageID) {
				// Message ID, like Message Length further down, has no setter and no
				// ForceReadOnly, so it stays read-only whatever ReadOnly is.
				attrs.Add(new MessageHeaderPropertyDescriptor<ushort> {
					FieldName = "Message ID",
					FieldDescription = "Type: U16" + Environment.NewLine + "Message header type identifier",
					ValueGetter = (TkMessageHeader hdr) => hdr.MessageID,
				});
			}
			// Editable header fields take ForceReadOnly true from ReadOnly, or null so that the
			// presence of the setter decides.
			if(Info.MessageHeader.HasCorrelationTag) {
				attrs.Add(new MessageHeaderPropertyDescriptor<ushort> {
					FieldName = "Correlation Tag",
					FieldDescription = "Type: U16" + Environment.NewLine + "Message header correlation tag",
					ValueGetter = (TkMessageHeader hdr) => hdr.CorrelationTag,
					ValueSetter = (TkMessageHeader hdr, ushort val) => hdr.CorrelationTag = val,
					ForceReadOnly = ReadOnly ? (bool?)true : (bool?)null,
				});
			}
			if(Info.MessageHeader.HasMessageLength) {
				attrs.Add(new MessageHeaderPropertyDescriptor<ushort> {
					FieldName = "Message Length",
					FieldDescription = "Type: U16" + Environment.NewLine + "Length of the message following this field",
					ValueGetter = (TkMessageHeader hdr) => hdr.MessageLength,
				});
			}
			if(Info.MessageHeader.HasReturnCode) {
				// The return code is exposed as the OltMessages.ReturnCodes enum, so the grid
				// edits it as that type while the description labels it U16.
				attrs.Add(new MessageHeaderPropertyDescriptor<OltMessages.ReturnCodes> {
					FieldName = "Return Code",
					FieldDescription = "Type: U16" + Environment.NewLine + "OLT return code for message response",
					ValueGetter = (TkMessageHeader hdr) => hdr.ReturnCode,
					ValueSetter = (TkMessageHeader hdr, OltMessages.ReturnCodes val) => hdr.ReturnCode = val,
					ForceReadOnly = ReadOnly ? (bool?)true : (bool?)null,
				});
			}
			// The sequence number follows the same read-only rule as the correlation tag.
			if(Info.MessageHeader.HasSequenceNumber) {
				attrs.Add(new MessageHeaderPropertyDescriptor<ushort> {
					FieldName = "Sequence Number",
					FieldDescription = "Type: U16" + Environment.NewLine + "Message response sequence number",
					ValueGetter = (TkMessageHeader hdr) => hdr.SequenceNumber,
					ValueSetter = (TkMessageHeader hdr, ushort val) => hdr.SequenceNumber = val,
					ForceReadOnly = ReadOnly ? (bool?)true : (bool?)null,
				});
			}

			return attrs;
		}
	}
}
