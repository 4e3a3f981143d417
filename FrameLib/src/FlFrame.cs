/*
 * Models an Ethernet frame as an FlLayerEth header, an optional typed payload and a trailer of raw
 * bytes. Pack writes these three parts in that order. Unpack reads the header, picks a payload
 * class from the EtherType, and rewinds if that parse fails. Whatever is left in the stream then
 * goes into the trailer, so a frame rebuilt from its parts packs back to the same bytes.
 * FlFrameTypeDescriptionProvider and FlFramePropertyDescriptor expose the frame's layers and its
 * trailer as flat properties for TypeDescriptor-based inspection and editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Utilities;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(FlFrameTypeDescriptionProvider))]
    public class FlFrame : FlFrameBase
    {
        /// <summary>
        /// Holds bytes that follow the parsed layers: data no payload class consumed, or zero
        /// padding added by FixPadding. Pack always writes it last.
        /// </summary>
        ByteString trailer = new ByteString();
        
        public FlFrame() : base()
        {
            // Starts with an empty Ethernet layer, so Eth, Pack and Unpack have a header to work
            // on.
            layer = new FlLayerEth();
        }

        public FlFrame(FlLayerEth eth)
        {
            layer = eth;
        }

        /// <summary>
        /// The reader is big-endian, so multi-byte fields are read in network order. Closing the
        /// reader also ends use of the wrapping MemoryStream.
        /// </summary>
        public FlFrame(byte[] bytes) : this()
        {
            MemoryStream ms = new MemoryStream(bytes);
            BigEndianBinaryReader b = new BigEndianBinaryReader(ms);
            Unpack(b);
            b.Close();
        }

        /// <summary>
        /// Returns null when the frame's layer is not an FlLayerEth.
        /// </summary>
        public FlLayerEth Eth
        {
            get { return layer as FlLayerEth; }
        }


        /// <summary>
        /// Each typed payload accessor returns null when Payload holds a different type. Each
        /// setter replaces whatever payload was there, whatever its type.
        /// </summary>
        public FlFrameIpv4 Ipv4
        {
            get { return Payload as FlFrameIpv4; }
            set { Payload = value; }
        }

        public FlFrameIpv6 Ipv6
        {
            get { return Payload as FlFrameIpv6; }
            set { Payload = value; }
        }

        public FlFramePppoeDiscovery PppoeDiscovery
        {
            get { return Payload as FlFramePppoeDiscovery; }
            set { Payload = value; }
        }

        public FlFramePppoeSession PppoeSession
        {
            get { return Payload as FlFramePppoeSession; }
            set { Payload = value; }
        }

        public FlFrameArp Arp
        {
            get { return Payload as FlFrameArp; }
            set { Payload = value; }
        }

        public FlFrameTkEthPayload TkEthPayload
        {
            get { return Payload as FlFrameTkEthPayload; }
            set { Payload = value; }
        }

        /// <summary>
        /// Add padding to meet minimum ethernet size of 60 if needed
        /// </summary>
        public void FixPadding()
        {
            // The size includes the current trailer. A frame that packs to 42 bytes gets 18 zero
            // bytes, making 60. A second call sees 60 and adds nothing, so repeated calls do not
            // keep growing the frame.
            int totalSize = ToBytes().Length;
            if (totalSize <= 60)
            {
                trailer.AddRange(new byte[60 - totalSize]);
            }
        }

        /// <summary>
        /// Packs through a big-endian writer; this is the frame's full wire form, trailer included.
        /// </summary>
        public byte[] ToBytes()
        {
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter b = new BigEndianBinaryWriter(ms);
            Pack(b);
            b.Close();
            return ms.ToArray();
        }

        public ByteString Trailer
        {
            get { return trailer; }
            set { trailer = value; }
        }

        /// <summary>
        /// The order is header, payload, trailer, which mirrors Unpack so that an unpacked frame
        /// packs back to the same byte sequence.
        /// </summary>
        internal override void Pack(BinaryWriter b)
        {
            Eth.Pack(b);
            if (Payload != null)
            {
                Payload.Pack(b);
            }
            b.Write(trailer.ToArray());
        }

        internal override void Unpack(BinaryReader b)
        {
            Eth.Unpack(b);

            // Marks the position just after the Ethernet header, so a failed payload parse can
            // rewind to it.
            SavePosition(b);

            // Assume Payload is null
            // If a specific payload type is found, it becomes the payload
            // If that type isn't enough to explain the entire rest of the frame, a remainder will be left at the end
            try
            {
                // EtherTypes not listed here assign no payload, and every byte after the header
                // goes into the trailer.
                switch (Eth.Type)
                {
                    case EthTypes.Ipv4:
                        Ipv4 = new FlFrameIpv4(b);
                        break;
                    case EthTypes.Ipv6:
                        Ipv6 = new FlFrameIpv6(b);
                        break;
                    case EthTypes.TkEthPayload:
                        TkEthPayload = new FlFrameTkEthPayload(b);
                        break;
                    case EthTypes.PppoeDiscovery:
                        PppoeDiscovery = new FlFramePppoeDiscovery(b);
                        break;
                    case EthTypes.PppoeSession:
                        PppoeSession = new FlFramePppoeSession(b);
                        break;
                    case EthTypes.Arp:
                        Arp = new FlFrameArp(b);
                        break;
                }
            }
            catch (IOException)
            {
                // The payload constructor threw before the assignment ran, so Payload is
                // unchanged. Rewinding sends the bytes that could not be parsed into the trailer
                // instead of losing them.
                ReloadPosition(b);
            }
            catch (ApplicationException)
            {
                ReloadPosition(b);
            }
            // Clearing the trailer first stops a second Unpack from adding to bytes left over from
            // an earlier one.
            trailer.Clear();
            // Takes everything up to the end of the stream, so the stream must report its Length.
            // For bytes from the constructor, that is all bytes after the payload.
            trailer.AddRange(b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position)));

        }

        public override string ToString()
        {
            // A frame with no payload prints an empty line in its place.
            string payload = (Payload == null) ? "" : Payload.ToString();
            return Eth.ToString() + "\n" + payload + "\nLeftOver:\n" + Utilities.util.WriteBytes(this.trailer.ToArray());
        }

        public override void FillDynamicFields()
        {
            // Payload fields such as lengths and checksums are filled first. Padding is computed
            // afterwards from the final packed size.
            if (Payload != null)
            {
                Payload.FillDynamicFields();
            }
            FixPadding();
        }
    }


    /// <summary>
    /// Builds a new descriptor for each request, bound to the given frame instance.
    /// </summary>
    public class FlFrameTypeDescriptionProvider : TypeDescriptionProvider
    {
        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new VeryCustomTypeDescriptor(objectType, instance);
        }

        private class VeryCustomTypeDescriptor : ICustomTypeDescriptor
        {
            private Type curType;
            private object component;

            public VeryCustomTypeDescriptor(Type curType, object component)
            {
                this.curType = curType;
                this.component = component;
            }

            public PropertyDescriptorCollection GetProperties()
            {
                // An empty attribute array means no filtering; the overload below ignores the
                // attributes anyway.
                return GetProperties(new Attribute[0]);
            }

            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                // The component must be an FlFrame; the loop below dereferences it.
                FlFrame frame = component as FlFrame;
                List<PropertyDescriptor> props = new List<PropertyDescriptor>();
                PropertyInfo pi;
                FlFramePropertyDescriptor prop;
                foreach (var frameLayer in frame.GetFrameLayers())
                {
                    foreach (var prop1 in frameLayer.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        // Keeps public, readable, non-indexed properties whose type derives
                        // directly from FlLayer, with deeper subclasses excluded, and whose
                        // current value is not null. Each kept property is bound to the object it
                        // came from.
                        if (prop1.CanRead && prop1.GetIndexParameters().Length == 0 &&
                            prop1.PropertyType.BaseType == typeof(FlLayer) && prop1.GetValue(frameLayer, new object[] { }) != null)
                        {
                            pi = prop1;
                            prop = new FlFramePropertyDescriptor(frameLayer, pi);
                            props.Add(prop);
                        }
                    }
                }

                // Trailer is always listed last and is bound to the frame itself.
                props.Add(new FlFramePropertyDescriptor(frame, typeof(FlFrame).GetProperty("Trailer")));
                return new PropertyDescriptorCollection(props.ToArray());
            }

            public AttributeCollection GetAttributes()
            {
                object[] objects = curType.GetCustomAttributes(false);
                // Casts every attribute on the type; only attributes declared directly on the type
                // are included, because inherit is false.
                return new AttributeCollection(Array.ConvertAll(objects, delegate(object attr) { return (Attribute)attr; }));
            }

            public string GetClassName()
            {
                return curType.Name;
            }

            public string GetComponentName()
            {
                return curType.Name;
            }

            public TypeConverter GetConverter()
            {
                // The first TypeConverterAttribute found decides the converter. Types without one
                // fall back to CustomTypeConverter.
                foreach (TypeConverterAttribute attr in curType.GetCustomAttributes(typeof(TypeConverterAttribute), true))
                {
                    Type converterType = Type.GetType(attr.ConverterTypeName);
                    return (TypeConverter)Activator.CreateInstance(converterType);
                }

                return new CustomTypeConverter();
            }

            public EventDescriptor GetDefaultEvent()
            {
                // No default event, default property or custom editor is offered at the type
                // level.
                return null;
            }

            public PropertyDescriptor GetDefaultProperty()
            {
                return null;
            }

            public object GetEditor(Type editorBaseType)
            {
                return null;
            }

            public EventDescriptorCollection GetEvents(Attribute[] attributes)
            {
                return new EventDescriptorCollection(new EventDescriptor[] { });
            }

            public EventDescriptorCollection GetEvents()
            {
                return new EventDescriptorCollection(new EventDescriptor[] { });
            }

            public object GetPropertyOwner(PropertyDescriptor pd)
            {
                // Reports the frame as owner even for properties that belong to a layer. This
                // works because each FlFramePropertyDescriptor carries its own target object.
                return component;
            }
        }
    }


    /// <summary>
    /// Describes one field or property of a specific FlFrameBase object. Every get and set goes to
    /// that stored object; the component argument callers pass in is ignored.
    /// </summary>
    public class FlFramePropertyDescriptor : PropertyDescriptor
    {
        MemberInfo info;
        FlFrameBase flb;

        public FlFramePropertyDescriptor(FlFrameBase flb, MemberInfo info) : base(info.Name, new Attribute[] { })
        {
            this.info = info;
            this.flb = flb;
        }

        public override object GetEditor(Type editorBaseType)
        {
            // Uses an editor only when the member has exactly one EditorAttribute. A constructor
            // taking the property's Type is preferred, then a parameterless one; if neither
            // exists, it throws.
            Attribute[] attrs = (Attribute[])this.info.GetCustomAttributes(typeof(EditorAttribute), false);
            if (attrs.Length == 1)
            {
                EditorAttribute ea = attrs[0] as EditorAttribute;
                Type t = Type.GetType(ea.EditorTypeName);
                ConstructorInfo ci = t.GetConstructor(new Type[] { typeof(Type) });
                if (ci != null)
                {
                    return ci.Invoke(new object[] { this.PropertyType });
                }
                ci = t.GetConstructor(new Type[] { });
                if (ci != null)
                {
                    return ci.Invoke(new object[] { });
                }
                throw new ApplicationException("Unknown editor constructor for " + t.Name);
            }

            // Members without an EditorAttribute fall back to the default editor lookup.
            return base.GetEditor(editorBaseType);
        }

        public override bool CanResetValue(object component)
        {
            // Values cannot be reset, which matches the empty ResetValue below.
            return false;
        }

        public override Type ComponentType
        {
            get
            {
                // Fields and properties are the only member kinds supported; any other MemberInfo
                // throws here and in the members below.
                if (info is FieldInfo)
                {
                    return ((FieldInfo)info).DeclaringType;
                }

                if (info is PropertyInfo)
                {
                    return ((PropertyInfo)info).DeclaringType;
                }

                throw new ApplicationException();
            }
        }

        public override object GetValue(object component)
        {
            // A descriptor without a target object reads as null instead of throwing.
            if (flb == null) return null;
            if (info is FieldInfo)
            {
                return ((FieldInfo)info).GetValue(flb);
            }

            if (info is PropertyInfo)
            {
                if (flb == null) return null;
                return ((PropertyInfo)info).GetValue(flb, new object[] { });
            }

            throw new ApplicationException();
        }

        public override bool IsReadOnly
        {
            get
            {
                if (info is FieldInfo)
                {
                    // Read-only fields and properties without a setter are reported as read-only.
                    return ((FieldInfo)info).IsInitOnly;
                }

                if (info is PropertyInfo)
                {
                    return !((PropertyInfo)info).CanWrite;
                }

                throw new ApplicationException();
            }
        }

        public override Type PropertyType
        {
            get
            {
                if (info is FieldInfo)
                {
                    return ((FieldInfo)info).FieldType;
                }

                if (info is PropertyInfo)
                {
                    return ((PropertyInfo)info).PropertyType;
                }

                throw new ApplicationException();
            }
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            if (info is FieldInfo)
            {
                ((FieldInfo)info).SetValue(flb, value);
            }
            else if (info is PropertyInfo)
            {
                ((PropertyInfo)info).SetValue(flb, value, new object[] { });
            }
            else
            {
                throw new ApplicationException();
            }
            // Raises the change notification with the target object as sender, not the component
            // passed in.
            OnValueChanged(flb, EventArgs.Empty);
        }

        public override bool ShouldSerializeValue(object component)
        {
            // Reports no values to serialize for any component.
            return false;
        }
    }
}
