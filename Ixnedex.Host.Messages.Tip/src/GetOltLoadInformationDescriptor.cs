/*
 * Describes message 168, which gathers firmware load information for the OLT, to the message
 * framework. It names the request and response classes, gives display metadata and a category, and
 * lists ten field descriptors. The descriptors read and write the response's five version/CRC
 * pairs: boot, personality, App0, App1 and diagnostic. Each descriptor takes its parent as a plain
 * object, so every GetValue and SetValue first rejects null with ArgumentNullException, then
 * rejects any non-response object with ArgumentException, and only then casts. No request fields
 * are described, and both converter lists are empty.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sealed descriptor for message ID 168, so this set of metadata and fields is final for the
    /// OLT load information message.
    /// </summary>
    sealed class GetOltLoadInformationDescriptor : MessageDescriptor
    {
        #region Response Fields
        /// <summary>
        /// Gives access to the 16-bit boot version of a GetOltLoadInformationResponse; the ushort
        /// type parameter matches the property it reads and writes, and Hex sets how the value is
        /// shown.
        /// </summary>
        private class BootVerResponseFieldDescriptor : FieldDescriptor<ushort>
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
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }
            /// <summary>
            /// The is-check comes before the explicit cast, so the cast cannot throw
            /// InvalidCastException. A request object or any other type passed as parent ends in
            /// ArgumentException rather than a default value.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).BootVer;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// No range check is needed: the ushort parameter already limits the value to 0–65535
            /// before it reaches the response property.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).BootVer = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Boot CRC field; it is typed as uint because the response stores a 32-bit CRC, unlike the
        /// 16-bit version field before it.
        /// </summary>
        private class BootCrcResponseFieldDescriptor : FieldDescriptor<uint>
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
                get { return FieldDisplayMode.Hex; }
            }
            /// <summary>
            /// Uses the same null, then type, then cast order as the version getter; only the
            /// property read and the 32-bit return type differ.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).BootCrc;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Overwrites the stored CRC with no check against the boot load, so it can set any
            /// 32-bit value on a response.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).BootCrc = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Personality version field, 16-bit, with the same guards as the boot fields; only the
        /// property it reaches differs.
        /// </summary>
        private class PersVerResponseFieldDescriptor : FieldDescriptor<ushort>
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
                get { return FieldDisplayMode.Hex; }
            }
            /// <summary>
            /// Throws for a null parent before testing the type, so callers can tell a missing
            /// parent from a wrong one by the exception type.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).PersVer;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).PersVer = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Personality CRC, stored as a 32-bit uint on the response and shown in hex like every
        /// field here.
        /// </summary>
        private class PersCrcResponseFieldDescriptor : FieldDescriptor<uint>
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
                get { return FieldDisplayMode.Hex; }
            }
            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).PersCrc;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns directly to PersCrc; a wrong parent type throws before anything is written,
            /// so a failed call leaves no partial change.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).PersCrc = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Version of the load named App0; the descriptor only forwards to the response's App0Ver
        /// property.
        /// </summary>
        private class App0VerResponseFieldDescriptor : FieldDescriptor<ushort>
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
                get { return FieldDisplayMode.Hex; }
            }
            /// <summary>
            /// Returns the response's current App0Ver; on a newly built response that is whatever
            /// the response class sets by default.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).App0Ver;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).App0Ver = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// CRC paired with App0Ver; 32-bit, so it is read and written as uint.
        /// </summary>
        private class App0CrcResponseFieldDescriptor : FieldDescriptor<uint>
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
                get { return FieldDisplayMode.Hex; }
            }
            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).App0Crc;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Stores the value unchanged on the response; any uint is accepted.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).App0Crc = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Version of the load named App1, kept separate from App0 by its own response property.
        /// </summary>
        private class App1VerResponseFieldDescriptor : FieldDescriptor<ushort>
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
                get { return FieldDisplayMode.Hex; }
            }
            /// <summary>
            /// Same null and type checks as every other getter here; only the property name
            /// changes.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).App1Ver;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).App1Ver = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// CRC paired with App1Ver, using the 32-bit uint type.
        /// </summary>
        private class App1CrcResponseFieldDescriptor : FieldDescriptor<uint>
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
                get { return FieldDisplayMode.Hex; }
            }
            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).App1Crc;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes App1Crc only after the parent passes both checks.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).App1Crc = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Diagnostic load version, 16-bit, last of the five version fields.
        /// </summary>
        private class DiagVerResponseFieldDescriptor : FieldDescriptor<ushort>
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
                get { return FieldDisplayMode.Hex; }
            }
            /// <summary>
            /// Reads DiagVer under the same null-then-type guard order as every other field.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).DiagVer;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).DiagVer = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Diagnostic load CRC, the last of the ten fields listed by GetAllFields.
        /// </summary>
        private class DiagCrcResponseFieldDescriptor : FieldDescriptor<uint>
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
                get { return FieldDisplayMode.Hex; }
            }
            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    return ((GetOltLoadInformationResponse)parent).DiagCrc;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Any uint is stored unchanged; a null or wrong-typed parent throws before the write.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is GetOltLoadInformationResponse)
                    ((GetOltLoadInformationResponse)parent).DiagCrc = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion

        /// <summary>
        /// The framework pairs this request type with ResponseType below; none of the field
        /// descriptors act on the request.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetOltLoadInformationRequest); }
        }

        /// <summary>
        /// Every descriptor in this class casts its parent to this type, so a different response
        /// type here would make all ten GetValue and SetValue calls throw ArgumentException.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetOltLoadInformationResponse); }
        }

        /// <summary>
        /// 168 is this message's identifier; the ONU load information messages use 169, so the two
        /// must not be swapped.
        /// </summary>
        public override ushort MessageID
        {
            get { return 168; }
        }

        public override string ShortName
        {
            get { return "GetOltLoadInformation"; }
        }

        public override string LongName
        {
            get { return "Get OLT Load Information"; }
        }

        public override string Description
        {
            get { return "Gathers information about the firmware loads on the OLT"; }
        }

        /// <summary>
        /// Groups the message with the OLT management messages in the shared Categories set.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        /// <summary>
        /// Returns a new empty array on each access, so no converters are applied to the request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Also empty: responses of this message get no converters either.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Builds new descriptor instances on every call, in a fixed order: boot, personality,
        /// App0, App1, diagnostic, each version before its CRC. Two calls therefore return equal
        /// lists made of different objects, so callers should not compare descriptors by reference
        /// across calls.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                #region Response Fields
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
                #endregion
            };
        }

        /// <summary>
        /// Every entry returned by GetAllFields is a response field, so the response list is the
        /// full list of ten.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return GetAllFields(); }
    }
}
