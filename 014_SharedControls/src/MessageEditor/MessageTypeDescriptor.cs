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

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
	    {
            var props = new List<PropertyDescriptor>();
            props.AddRange(GetHeaderPropertyDescriptors());
            props.AddRange(GetFieldProperties());
		    return new PropertyDescriptorCollection(props.ToArray());
	    }

        public PropertyDescriptorCollection GetProperties()
	    {
		    // A null filter means all properties are returned; the filter argument is ignored in
		    // any case.
		    return GetProperties(null);
	    }

        public object GetPropertyOwner(PropertyDescriptor pd)
	    {
            // Header descriptors must be handed the MessageHeader and field descriptors the
            // message part; the grid passes this owner as the component to GetValue and SetValue.
            if (pd is MessageHeaderPropertyDescriptorBase)
            {
                return Info.MessageHeader;
            }
            return info.MessagePart;
	    }
        #endregion

        /// <summary>
        /// Mono's property grid asks GetPropertyOwner only once, with the first descriptor (a header
        /// one), and hands that owner to every top-level descriptor; this gives a field descriptor
        /// the owner .NET would pass, the message part.
        /// </summary>
        internal static object GetFieldOwner(object component, MessageEditorInfo info)
        {
            if (component is MessageTypeDescriptor || (component != null && ReferenceEquals(component, info.MessageHeader)))
                return info.MessagePart;
            return component;
        }

        #region Property Descriptors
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
            /// Every header descriptor shares the name "HeaderAttr"; the grid tells them apart only
            /// by DisplayName.
            /// </summary>
            public MessageHeaderPropertyDescriptorBase()
                : base("HeaderAttr", new Attribute[]{})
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

            public MessageHeaderPropertyDescriptor()
            {
                ForceReadOnly = null;
            }

            public override object GetValue(object component)
            {
                return ValueGetter((MessageHeader)component);
            }

            public override bool IsReadOnly
            {
                get 
                {
                    // An explicit ForceReadOnly wins; otherwise a descriptor with no setter is
                    // read-only, as Message ID and Message Length are here.
                    return ForceReadOnly == null ? ValueSetter == null : ForceReadOnly.Value;
                }
            }

            public override Type PropertyType
            {
                get { return typeof(T); }
            }

            public override void SetValue(object component, object value)
            {
                // Calling this on a descriptor with no setter throws a NullReferenceException;
                // IsReadOnly keeps the grid from doing that.
                ValueSetter((MessageHeader)component, (T)value);
            }
        }

        #endregion

        #region Private Utilities
        private IEnumerable<PropertyDescriptor> GetFieldProperties()
        {
            // The request or response field list is chosen by the part's runtime type, so it
            // matches the header variant.
            return (from f in
                        ((info.MessagePart is IMessageRequest) ? 
                                info.MessageDescriptor.GetRequestFields() : info.MessageDescriptor.GetResponseFields())
                    select (PropertyDescriptor)new MessagePropertyDescriptor(info, f, MessageFieldFlags.None));
        }

        private List<PropertyDescriptor> GetHeaderPropertyDescriptors()
        {
            var ret = new List<PropertyDescriptor>();

            // Each header row is offered only when the header currently holds that field, so the
            // grid's row set follows the header's state.
            if(Info.MessageHeader.HasMessageID)
            {
                ret.Add(new MessageHeaderPropertyDescriptor<ushort>() 
                { 
                    FieldName = "Message ID",
                    FieldDescription = "Type: U16" + Environment.NewLine + "Message header type identifier", 
                    ValueGetter = hdr => hdr.MessageID
                });
            }

            if (Info.MessageHeader.HasCorrelationTag)
            {
                ret.Add(
                    new MessageHeaderPropertyDescriptor<ushort>()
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
                ret.Add(new MessageHeaderPropertyDescriptor<ushort>()
                    {
                        FieldName = "Message Length",
                        FieldDescription = "Type: U16" + Environment.NewLine + "Length of the message following this field",
                        ValueGetter = hdr => hdr.MessageLength
                    });
            }

            if(Info.MessageHeader.HasReturnCode)
            {
                ret.Add(
                    new MessageHeaderPropertyDescriptor<ReturnCodes>()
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
                    new MessageHeaderPropertyDescriptor<ushort>()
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
        MessageEditorInfo info;
        #endregion
    }
}
