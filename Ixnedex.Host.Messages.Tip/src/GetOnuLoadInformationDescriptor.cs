/*
 * Describes the ONU load-information message to the message framework. It names the request and
 * response types, gives the message identifier and display text, and lists which fields make up
 * the ID, the request and the response. Each nested field descriptor reads or writes one property
 * on a message object, choosing the property by the object's runtime type and throwing when that
 * object does not carry the field. The MAC field is shared by request and response, while the ten
 * version and CRC fields exist only on the response.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every member returns a constant or builds new objects, so the descriptor holds no state and
    /// any two instances describe the message identically.
    /// </summary>
    internal sealed class GetOnuLoadInformationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The field descriptors below cast to this type and ResponseType by name, so replacing
        /// either type has to be mirrored in every GetValue and SetValue.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetOnuLoadInformationRequest); }
        }
        public override Type ResponseType
        {
            get { return typeof(GetOnuLoadInformationResponse); }
        }
        public override ushort MessageID
        {
            get { return 0x00a9; }
        }
        public override string ShortName
        {
            get { return "GetOnuLoadInformation"; }
        }
        public override string LongName
        {
            get { return "Get ONU Load Information"; }
        }
        public override string Description
        {
            get { return "Gathers information about the firmware loads on the ONU"; }
        }
        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }
        /// <summary>
        /// No converters are supplied in either direction; an empty array rather than null lets
        /// callers enumerate without a null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }
        /// <summary>
        /// Lists the MAC first, then a version and CRC pair for each of the five loads, eleven
        /// fields in all. Each call builds a new array and new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new OnuMacIDFieldDescriptor(),
                new BootVerResponseFieldDescriptor(),
                new BootCrcResponseFieldDescriptor(),
                new PersVerResponseFieldDescriptor(),
                new PersCrcResponseFieldDescriptor(),
                new App0VerResponseFieldDescriptor(),
                new App0CrcResponseFieldDescriptor(),
                new App1VerResponseFieldDescriptor(),
                new App1CrcResponseFieldDescriptor(),
                new DiagVerResponseFieldDescriptor(),
                new DiagCrcResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The MAC is the only identifying field, and it is also the only field that both the
        /// request and the response carry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new OnuMacIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// A request is described by the MAC alone, so filling a request through these fields sets
        /// only OnuMac.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new OnuMacIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// Same eleven fields in the same order as GetAllFields, because every field besides the
        /// MAC belongs to the response; a new response field has to be added to both lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new OnuMacIDFieldDescriptor(),
                new BootVerResponseFieldDescriptor(),
                new BootCrcResponseFieldDescriptor(),
                new PersVerResponseFieldDescriptor(),
                new PersCrcResponseFieldDescriptor(),
                new App0VerResponseFieldDescriptor(),
                new App0CrcResponseFieldDescriptor(),
                new App1VerResponseFieldDescriptor(),
                new App1CrcResponseFieldDescriptor(),
                new DiagVerResponseFieldDescriptor(),
                new DiagCrcResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes OnuMac on either message type. It does not override DisplayMode, so the
        /// base class default applies, unlike the hexadecimal version and CRC fields.
        /// </summary>
        private class OnuMacIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "OnuMac"; }
            }
            public override string LongName
            {
                get { return "ONU MAC"; }
            }
            public override string Description
            {
                get { return "ONU to gather information about"; }
            }
            public override MacAddress GetValue(object parent)
            {
                // A null parent fails with ArgumentNullException before any type test, so callers
                // can tell a missing object from an object of the wrong type.
                if (parent == null) throw new ArgumentNullException("parent");
                // IsAssignableFrom accepts the exact request type or any type derived from it. The
                // request is tested first, then the response.
                if (parent != null && typeof(GetOnuLoadInformationRequest).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationRequest)parent).OnuMac;
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).OnuMac;
                // Reached by any object that is neither message type, for example a
                // SetL3StaticIPRequest passed by mistake.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // The write goes to the first type that matches, and the return stops control from
                // falling through to the ArgumentException at the end.
                if (parent != null && typeof(GetOnuLoadInformationRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationRequest)parent).OnuMac = value;
                    return;
                }
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).OnuMac = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 16-bit BootVer. Only a response is accepted, so GetValue on a
        /// GetOnuLoadInformationRequest throws ArgumentException even though that request is a
        /// valid parent for the MAC field.
        /// </summary>
        private class BootVerResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "BootVer"; }
            }
            public override string LongName
            {
                get { return "Boot Ver"; }
            }
            public override string Description
            {
                get { return "Version number of the boot load"; }
            }
            /// <summary>
            /// Asks the framework to show the value in hexadecimal rather than decimal. Every
            /// version and CRC field here uses the same setting.
            /// </summary>
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // The response is the only type tested, because requests carry no version data.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).BootVer;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // A successful write returns at once; every other non-null parent falls through to
                // the ArgumentException below.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).BootVer = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's BootCrc. The CRC is a UInt32 while the matching version is a
        /// UInt16, which is why each load needs separate version and CRC descriptor classes.
        /// </summary>
        private class BootCrcResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "BootCrc"; }
            }
            public override string LongName
            {
                get { return "Boot Crc"; }
            }
            public override string Description
            {
                get { return "CRC of the boot load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Returns the stored 32-bit value unchanged; no check is made that it matches any
                // load contents.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).BootCrc;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Stores whatever value is given, since a UInt32 has no range to check.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).BootCrc = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 16-bit PersVer, the version of the personality load; like the
        /// other version fields it accepts only a response.
        /// </summary>
        private class PersVerResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "PersVer"; }
            }
            public override string LongName
            {
                get { return "Pers Ver"; }
            }
            public override string Description
            {
                get { return "Version number of the personality load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Any parent other than a response, including a load-information request, ends in
                // ArgumentException.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).PersVer;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).PersVer = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 32-bit PersCrc, paired with PersVer for the personality load.
        /// </summary>
        private class PersCrcResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "PersCrc"; }
            }
            public override string LongName
            {
                get { return "Pers Crc"; }
            }
            public override string Description
            {
                get { return "CRC of the personality load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).PersCrc;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // The cast succeeds here because IsAssignableFrom has just confirmed the parent is
                // a response or derives from one.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).PersCrc = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 16-bit App0Ver, the first of two application loads; the second is
        /// handled by the App1 descriptors.
        /// </summary>
        private class App0VerResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "App0Ver"; }
            }
            public override string LongName
            {
                get { return "App0 Ver"; }
            }
            public override string Description
            {
                get { return "Version number of the first app load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Reading needs only the response type test, since this field exists on no other
                // message.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).App0Ver;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).App0Ver = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 32-bit App0Crc, paired with App0Ver for the first application
        /// load.
        /// </summary>
        private class App0CrcResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "App0Crc"; }
            }
            public override string LongName
            {
                get { return "App0 Crc"; }
            }
            public override string Description
            {
                get { return "CRC of the first app load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).App0Crc;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // A null parent has already thrown, so only a non-response parent can reach the
                // ArgumentException below.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).App0Crc = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 16-bit App1Ver for the second application load, kept separate
        /// from App0Ver so each load reports its own version.
        /// </summary>
        private class App1VerResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "App1Ver"; }
            }
            public override string LongName
            {
                get { return "App1 Ver"; }
            }
            public override string Description
            {
                get { return "Version number of the second app load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Returns App1Ver directly; App0Ver is never consulted here.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).App1Ver;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).App1Ver = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 32-bit App1Crc, paired with App1Ver for the second application
        /// load.
        /// </summary>
        private class App1CrcResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "App1Crc"; }
            }
            public override string LongName
            {
                get { return "App1 Crc"; }
            }
            public override string Description
            {
                get { return "CRC of the second app load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).App1Crc;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Writes only App1Crc and leaves App0Crc and every other field of the response
                // untouched.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).App1Crc = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 16-bit DiagVer, the version of the diagnostic load.
        /// </summary>
        private class DiagVerResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DiagVer"; }
            }
            public override string LongName
            {
                get { return "Diag Ver"; }
            }
            public override string Description
            {
                get { return "Version number of the diagnostic load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // As with the other version fields, the response is the only accepted parent.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).DiagVer;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).DiagVer = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Maps to the response's 32-bit DiagCrc, the last of the eleven fields listed in
        /// GetAllFields and GetResponseFields.
        /// </summary>
        private class DiagCrcResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "DiagCrc"; }
            }
            public override string LongName
            {
                get { return "Diag Crc"; }
            }
            public override string Description
            {
                get { return "CRC of the diagnostic load"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLoadInformationResponse)parent).DiagCrc;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Writes DiagCrc and returns; a parent of any other type ends in
                // ArgumentException.
                if (parent != null && typeof(GetOnuLoadInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuLoadInformationResponse)parent).DiagCrc = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
