/*
 * Lets a property editor choose an IPv6 extension-header option by class name. ConvertTo shows the
 * runtime type's simple name. ConvertFrom looks up an exported type with that name in this
 * assembly and creates an instance. GetStandardValues supplies one fresh instance of each of six
 * option classes for the drop-down list. The router-alert option packs its base fields, a length
 * byte of 2 and a 16-bit alert value.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class for writing a string with for an IPv6 extention header option.  Defines which options are available for each comboBox
    /// </summary>
    public class FlLayerIpv6OptionsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Sub-properties come from the TypeDescriptor of the selected option instance, so each
            // option shows its own fields.
            return TypeDescriptor.GetProperties(value, attributes);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                Assembly assembly = Assembly.GetAssembly(typeof(FlLayerIpv6OptionsConverter));
                Type[] types = assembly.GetExportedTypes();
                // Matches on the simple type name only. The first exported type with that name
                // wins, and it is created with its parameterless constructor.
                Type selectedType = Array.Find(types, delegate(Type t) { return t.Name == (string)value; });
                if (selectedType == null)
                {
                    throw new ApplicationException("Invalid type selection");
                }
                return Activator.CreateInstance(selectedType);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return value.GetType().Name;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // A non-exclusive list allows typed text as well, which then goes through ConvertFrom.
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // New instances are made on every call, so picking an entry never shares an option
            // object with another property.
            object[] options = { new FlIpv6ExtHdrOptionJumboPayload(), new FlIpv6ExtHdrOptionPad1(),
                               new FlIpv6ExtHdrOptionPadN(), new FlIpv6ExtHdrOptionQuickStart(),
                               new FlIpv6ExtHdrOptionRouterAlert(), new FlIpv6ExtHdrOptionTunnelEncapLim() };
            return new StandardValuesCollection(options);
        }
    }

    /// <summary>
    /// RouterAlert option for an IPv6 extension header
    /// </summary>
    public class FlIpv6ExtHdrOptionRouterAlert : FlIpv6ExtHdrOption
    {
        /// <summary>
        /// The alert value is written as two bytes after the length byte.
        /// </summary>
        public RouterAlert routerAlert;
        /// <summary>
        /// 2 is the byte count of the alert value that follows.
        /// </summary>
        public byte optLength = 2;

        /// <summary>
        /// The default alert value is 0.
        /// </summary>
        public FlIpv6ExtHdrOptionRouterAlert() : this(0) { }

        public FlIpv6ExtHdrOptionRouterAlert(RouterAlert routerAlert)
        {
            Type = FlIpv6ExtHdrOptionType.RouterAlert;
            this.routerAlert = routerAlert;
        }

        public FlIpv6ExtHdrOptionRouterAlert(BinaryReader b) : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(optLength);
            // The enum is narrowed to UInt16 so exactly two bytes are written, matching optLength.
            b.Write((UInt16)routerAlert);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            optLength = b.ReadByte();
            // Any length other than 2 throws before the alert value is read, leaving the stream
            // just past the length byte.
            if (optLength != 2)
            {
                throw new FrameLibException("Invalid option length " + optLength);
            }
            routerAlert = (RouterAlert)b.ReadUInt16();
        }

    }
}
