/*
 * Presents a message's header fields and payload fields to a property grid as one flat list of
 * rows. GetProperties rebuilds the list on each call: first the header rows, built only for fields
 * the header reports present, then one MessagePropertyDescriptor per request or response field.
 * GetPropertyOwner returns this descriptor rather than the header or the part. Header descriptors
 * therefore fall back to info.MessageHeader, and field descriptors map the owner to the message
 * part through GetFieldOwner. Every descriptor built in one call shares the same
 * MessageEditorInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using ICustomTypeDescriptor = System.ComponentModel.ICustomTypeDescriptor;

namespace SharedControls.MessageEditor
{
    public class MessageTypeDescriptor : ICustomTypeDescriptor
    {
        /// <summary>
        /// The setter rejects null and the constructor goes through it, so info is never null once
        /// an instance exists.
        /// </summary>
        public MessageEditorInfo Info
        {
            get
            {
                return info;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                info = value;
            }
        }

        public MessageTypeDescriptor(MessageEditorInfo info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            Info = info;
        }

	    #region Implementation of ICustomTypeDescriptor
	    /// <summary>
	    /// Type-level attributes come from the message part, not from this descriptor, so the grid
	    /// sees the part's attributes.
	    /// </summary>
	    public AttributeCollection GetAttributes()
	    {
            // We don't use attributes for any custom processing.
            return TypeDescriptor.GetAttributes(Info.MessagePart);
	    }

        public string GetClassName()
	    {
            // NULL equals default behavior
		    return null;
	    }

        public string GetComponentName()
	    {
            // NULL equals default behavior
		    return null;
	    }

        public TypeConverter GetConverter()
	    {
            // NULL equals default behavior
		    return null;
	    }

        public EventDescriptor GetDefaultEvent()
	    {
            // NULL equals default behavior
		    return null;
	    }

        public PropertyDescriptor GetDefaultProperty()
	    {
            // NULL equals default behavior
		    return null;
	    }

        public object GetEditor(Type editorBaseType)
	    {
            // NULL equals default behavior
		    return null;
	    }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
	    {
            // We don't support any events.
		    return EventDescriptorCollection.Empty;
	    }

        public EventDescriptorCollection GetEvents()
	    {
            // We don't support any events.
            return EventDescriptorCollection.Empty;
	    }

        /// <summary>
        /// The attribute filter is ignored. Header rows come first, in the fixed order MessageID,
        /// CorrelationTag, MessageLength, ReturnCode, SequenceNumber, followed by payload fields in
        /// descriptor order. Because the list is rebuilt on every call, it follows the header's
        /// current Has* flags.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
	    {
            var props = new List<PropertyDescriptor>();
            props.AddRange(GetHeaderPropertyDescriptors());
            props.AddRange(GetFieldProperties());
		    return new PropertyDescriptorCollection(props.ToArray());
	    }

        public PropertyDescriptorCollection GetProperties()
	    {
		    return GetProperties(null);
	    }

        public object GetPropertyOwner(PropertyDescriptor pd)
	    {
            // Mono's grid writes the owner returned here over its selected object, so the owner is
            // this type descriptor; header and field descriptors turn it into the header or the part.
            return this;
	    }
        #endregion

        /// <summary>
        /// The grid hands every top-level descriptor the owner GetPropertyOwner returns, this type
        /// descriptor; this gives a field descriptor the message part.
        /// </summary>
        internal static object GetFieldOwner(object component, MessageEditorInfo info)
        {
            // Worked cases: given this MessageTypeDescriptor or the very header object, the result
            // is info.MessagePart. Any other component, including null, is returned unchanged, so
            // a field descriptor handed the part itself keeps it.
            if (component is MessageTypeDescriptor || (component != null && ReferenceEquals(component, info.MessageHeader)))
                return info.MessagePart;
            return component;
        }

        #region Property Descriptors
        /// <summary>
        /// Header rows cannot be reset: CanResetValue is false and ResetValue throws.
        /// ShouldSerializeValue is always true, so every value counts as non-default.
        /// </summary>
        private abstract class MessageHeaderPropertyDescriptorBase : PropertyDescriptor
        {
            public string FieldDescription
            {
                get;
                set;
            }

            public string FieldName
            {
                get;
                set;
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }
            public override Type ComponentType
            {
                get { return typeof(MessageHeader); }
            }
            /// <summary>
            /// Each header descriptor is named after its field, as Mono's grid looks rows up by name.
            /// </summary>
            public MessageHeaderPropertyDescriptorBase(string name)
                : base(name, new Attribute[]{})
            {

            }

            public override void ResetValue(object component)
            {
                throw new InvalidOperationException();
            }

            public override bool ShouldSerializeValue(object component)
            {
                return true;
            }

            public override string DisplayName
            {
                get { return FieldName; }
            }

            public override string Description
            {
                get { return FieldDescription; }
            }
        }

        /// <summary>
        /// The getter and setter lambdas do the real reads and writes on the header, so one generic
        /// class serves both the ushort fields and the ReturnCodes field.
        /// </summary>
        private class MessageHeaderPropertyDescriptor<T> : MessageHeaderPropertyDescriptorBase
        {
            public delegate T HeaderValueGetter(MessageHeader header);
            public delegate void HeaderValueSetter(MessageHeader header, T value);

            public HeaderValueGetter ValueGetter
            {
                get;
                set;
            }

            public HeaderValueSetter ValueSetter
            {
                get;
                set;
            }

            public bool? ForceReadOnly
            {
                get;
                set;
            }

            public MessageHeaderPropertyDescriptor(MessageEditorInfo info, string name) : base(name)
            {
                this.info = info;
                ForceReadOnly = null;
            }

            /// <summary>
            /// When the grid passes this type descriptor, the cast yields null and the value is
            /// read from info.MessageHeader instead.
            /// </summary>
            public override object GetValue(object component)
            {
                // The grid hands the owner GetPropertyOwner returns, not the header; fall back to it.
                return ValueGetter(component as MessageHeader ?? info.MessageHeader);
            }

            public override bool IsReadOnly
            {
                get 
                {
                    // When ForceReadOnly is null, the row is read-only exactly when it has no
                    // setter. For example, MessageID has no setter, so it is read-only.
                    // CorrelationTag has a setter, so it is editable unless info.ReadOnly forces
                    // true. ForceReadOnly is never set to false here.
                    return ForceReadOnly == null ? ValueSetter == null : ForceReadOnly.Value;
                }
            }

            public override Type PropertyType
            {
                get { return typeof(T); }
            }

            public override void SetValue(object component, object value)
            {
                // The value must be a boxed T, ushort for the U16 rows or ReturnCodes for the
                // return code; any other type fails the unboxing cast. Only rows with a
                // ValueSetter may be written, and rows without one report IsReadOnly as true.
                ValueSetter(component as MessageHeader ?? info.MessageHeader, (T)value);
            }

            /// <summary>
            /// This reference is fixed when the descriptor is built, so later changes to the outer
            /// Info property don't reach descriptors that already exist.
            /// </summary>
            MessageEditorInfo info;
        }

        #endregion

        #region Private Utilities
        /// <summary>
        /// Request fields are chosen when the part implements IMessageRequest, and response fields
        /// otherwise. The query is lazy and runs when GetProperties adds it to the list.
        /// </summary>
        private IEnumerable<PropertyDescriptor> GetFieldProperties()
        {
            return (from f in
                        ((info.MessagePart is IMessageRequest) ? 
                                info.MessageDescriptor.GetRequestFields() : info.MessageDescriptor.GetResponseFields())
                    select (PropertyDescriptor)new MessagePropertyDescriptor(info, f, MessageFieldFlags.None));
        }

        /// <summary>
        /// Each header row is added only when the matching Has* flag is set, so a header with no
        /// flags gives no header rows.
        /// </summary>
        private List<PropertyDescriptor> GetHeaderPropertyDescriptors()
        {
            var ret = new List<PropertyDescriptor>();

            if(Info.MessageHeader.HasMessageID)
            {
                // Message ID is built without a ValueSetter, so it always shows as read-only.
                ret.Add(new MessageHeaderPropertyDescriptor<ushort>(info, "MessageID") 
                { 
                    FieldName = "Message ID",
                    FieldDescription = "Type: U16" + Environment.NewLine + "Message header type identifier", 
                    ValueGetter = hdr => hdr.MessageID
                });
            }

            if (Info.MessageHeader.HasCorrelationTag)
            {
                ret.Add(
                    new MessageHeaderPropertyDescriptor<ushort>(info, "CorrelationTag")
                    {
                        FieldName = "Correlation Tag", 
                        FieldDescription = "Type: U16" + Environment.NewLine + "Message header correlation tag", 
                        ValueGetter = hdr => hdr.CorrelationTag, 
                        ValueSetter = (hdr, val) => hdr.CorrelationTag = val, 
                        ForceReadOnly = info.ReadOnly ? true : (bool?)null
                    });
            }

            if(Info.MessageHeader.HasMessageLength)
            {
                // Message Length has no setter and is always read-only, since its value describes
                // the bytes that follow the field.
                ret.Add(new MessageHeaderPropertyDescriptor<ushort>(info, "MessageLength")
                    {
                        FieldName = "Message Length",
                        FieldDescription = "Type: U16" + Environment.NewLine + "Length of the message following this field",
                        ValueGetter = hdr => hdr.MessageLength
                    });
            }

            if(Info.MessageHeader.HasReturnCode)
            {
                // The return code row is typed as ReturnCodes, so the grid edits it as that enum
                // type rather than as a raw number, though its description says U16.
                ret.Add(
                    new MessageHeaderPropertyDescriptor<ReturnCodes>(info, "ReturnCode")
                    {
                        FieldName = "Return Code",
                        FieldDescription = "Type: U16" + Environment.NewLine + "OLT return code for message response",
                        ValueGetter = hdr => hdr.ReturnCode, 
                        ValueSetter = (hdr, val) => hdr.ReturnCode = val, 
                        ForceReadOnly = info.ReadOnly ? true : (bool?)null
                    });
            }

            if (Info.MessageHeader.HasSequenceNumber)
            {
                ret.Add(
                    new MessageHeaderPropertyDescriptor<ushort>(info, "SequenceNumber")
                    {
                        FieldName = "Sequence Number",
                        FieldDescription = "Type: U16" + Environment.NewLine + "Message response sequence number",
                        ValueGetter = hdr => hdr.SequenceNumber, 
                        ValueSetter = (hdr, val) => hdr.SequenceNumber = val, 
                        ForceReadOnly = info.ReadOnly ? true:(bool?)null
                    });
            }

            return ret;
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// This is the backing field for Info. GetProperties passes it to every descriptor it
        /// builds.
        /// </summary>
        MessageEditorInfo info;
        #endregion
    }
}
