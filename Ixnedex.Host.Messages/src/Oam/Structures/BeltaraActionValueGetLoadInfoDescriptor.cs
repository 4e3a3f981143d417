/*
 * Describes the ten fields of BeltaraActionValueGetLoadInfo to the message framework, with one
 * small descriptor class per field. The structure descriptor lists the field descriptors. Each
 * field descriptor reads, writes and tests the presence of one field by forwarding to that
 * property and its Has property on the parent instance passed in. The field descriptors hold no
 * state of their own. Values set through a descriptor go through the property setter, so setting
 * an unchanged value raises no PropertyChanged event.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591 // Disable missing doc comment warnings. Justification: Auto-generated Descriptor.
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraActionValueGetLoadInfoDescriptor : StructureDescriptor<BeltaraActionValueGetLoadInfo>
    {
        /// <summary>
        /// The base arguments are the type name, the display name, an empty description and the
        /// Misc category.
        /// </summary>
        public BeltaraActionValueGetLoadInfoDescriptor()
            : base("BeltaraActionValueGetLoadInfo", "Beltara Action Value Get Load Info", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on each call. Fields are listed in the order
            // BeltaraActionValueGetLoadInfo.Pack writes them and UnpackClassifiedFields reads
            // them: a version and then its CRC, for boot, personality, APP0, APP1 and diagnostic.
            // A field added to the structure needs an entry here as well as its own descriptor
            // class below.
            return new IFieldDescriptor[]
                       {
                           new BeltaraActionValueGetLoadInfo_BootVersionFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_BootCrcFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_PersonalityVersionFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_PersonalityCrcFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_App0VersionFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_App0CrcFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_App1VersionFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_App1CrcFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_DiagnosticVersionFieldDescriptor(),
                           new BeltaraActionValueGetLoadInfo_DiagnosticCrcFieldDescriptor(),
                       };
        }
    }

    /// <summary>
    /// The first type argument is the field's value type and the second is the parent structure.
    /// ushort matches BootVersion, which Pack writes as 2 bytes.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_BootVersionFieldDescriptor : FieldDescriptor<ushort, BeltaraActionValueGetLoadInfo>
    {
        /// <summary>
        /// The strings are the property name, the same display text as the property's FieldName
        /// attribute, and an empty description matching its empty Description attribute.
        /// </summary>
        public BeltaraActionValueGetLoadInfo_BootVersionFieldDescriptor()
            : base(
                "BootVersion",
                "Boot Version",
                "")
        {
        }

        public override ushort GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.BootVersion;
        }

        /// <summary>
        /// Assigns through the BootVersion setter, which returns early when the value is unchanged
        /// and otherwise raises PropertyChanged for "BootVersion".
        /// </summary>
        public override void SetValue(BeltaraActionValueGetLoadInfo parent, ushort value)
        {
            parent.BootVersion = value;
        }

        /// <summary>
        /// HasBootVersion is false once widthCache reaches 0x80 and true below that. All ten Has
        /// properties use the same test, so the fields are present or absent together. When they
        /// are absent, Pack writes none of them and GetSpecificByteLength counts 0 bytes instead of
        /// 30 (five 2-byte versions plus five 4-byte CRCs).
        /// </summary>
        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasBootVersion;
        }
    }

    /// <summary>
    /// Uses the same pattern as the boot version descriptor, typed uint because Pack writes the
    /// boot CRC as 4 bytes.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_BootCrcFieldDescriptor : FieldDescriptor<uint, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_BootCrcFieldDescriptor()
            : base(
                "BootCrc",
                "Boot CRC",
                "")
        {
        }

        public override uint GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.BootCrc;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, uint value)
        {
            parent.BootCrc = value;
        }

        /// <summary>
        /// Shares the widthCache test with every other field, so this flag always agrees with
        /// HasBootVersion.
        /// </summary>
        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasBootCrc;
        }
    }

    /// <summary>
    /// Uses the ushort pattern for the personality version, the third field written by Pack.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_PersonalityVersionFieldDescriptor : FieldDescriptor<ushort, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_PersonalityVersionFieldDescriptor()
            : base(
                "PersonalityVersion",
                "Personality Version",
                "")
        {
        }

        public override ushort GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.PersonalityVersion;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, ushort value)
        {
            parent.PersonalityVersion = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasPersonalityVersion;
        }
    }

    /// <summary>
    /// Uses the uint pattern for the personality CRC, which follows the personality version on the
    /// wire.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_PersonalityCrcFieldDescriptor : FieldDescriptor<uint, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_PersonalityCrcFieldDescriptor()
            : base(
                "PersonalityCrc",
                "Personality CRC",
                "")
        {
        }

        public override uint GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.PersonalityCrc;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, uint value)
        {
            parent.PersonalityCrc = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasPersonalityCrc;
        }
    }

    /// <summary>
    /// Uses the ushort pattern for the APP0 version, the fifth field in pack order.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_App0VersionFieldDescriptor : FieldDescriptor<ushort, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_App0VersionFieldDescriptor()
            : base(
                "App0Version",
                "APP0 Version",
                "")
        {
        }

        public override ushort GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.App0Version;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, ushort value)
        {
            parent.App0Version = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasApp0Version;
        }
    }

    /// <summary>
    /// Uses the uint pattern for the APP0 CRC.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_App0CrcFieldDescriptor : FieldDescriptor<uint, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_App0CrcFieldDescriptor()
            : base(
                "App0Crc",
                "APP0 CRC",
                "")
        {
        }

        public override uint GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.App0Crc;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, uint value)
        {
            parent.App0Crc = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasApp0Crc;
        }
    }

    /// <summary>
    /// Uses the ushort pattern for the APP1 version, which follows the APP0 pair.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_App1VersionFieldDescriptor : FieldDescriptor<ushort, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_App1VersionFieldDescriptor()
            : base(
                "App1Version",
                "APP1 Version",
                "")
        {
        }

        public override ushort GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.App1Version;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, ushort value)
        {
            parent.App1Version = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasApp1Version;
        }
    }

    /// <summary>
    /// Uses the uint pattern for the APP1 CRC.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_App1CrcFieldDescriptor : FieldDescriptor<uint, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_App1CrcFieldDescriptor()
            : base(
                "App1Crc",
                "APP1 CRC",
                "")
        {
        }

        public override uint GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.App1Crc;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, uint value)
        {
            parent.App1Crc = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasApp1Crc;
        }
    }

    /// <summary>
    /// Uses the ushort pattern for the diagnostic version. It is listed last but one, even though
    /// the class declares the diagnostic backing fields second.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_DiagnosticVersionFieldDescriptor : FieldDescriptor<ushort, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_DiagnosticVersionFieldDescriptor()
            : base(
                "DiagnosticVersion",
                "Diagnostic Version",
                "")
        {
        }

        public override ushort GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.DiagnosticVersion;
        }

        public override void SetValue(BeltaraActionValueGetLoadInfo parent, ushort value)
        {
            parent.DiagnosticVersion = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.HasDiagnosticVersion;
        }
    }

    /// <summary>
    /// Uses the uint pattern for the diagnostic CRC, the last field Pack writes and the last one
    /// UnpackClassifiedFields reads before it stores the remaining bytes as unparsed.
    /// </summary>
    internal class BeltaraActionValueGetLoadInfo_DiagnosticCrcFieldDescriptor : FieldDescriptor<uint, BeltaraActionValueGetLoadInfo>
    {
        public BeltaraActionValueGetLoadInfo_DiagnosticCrcFieldDescriptor()
            : base(
                "DiagnosticCrc",
                "Diagnostic CRC",
                "")
        {
        }

        public override uint GetValue(BeltaraActionValueGetLoadInfo parent)
        {
            return parent.DiagnosticCrc;
        }

        /// <summary>
        /// Goes through the DiagnosticCrc setter, so it notifies only on a real change.
        /// </summary>
        public override void SetValue(BeltaraActionValueGetLoadInfo parent, uint value)
        {
            parent.DiagnosticCrc = value;
        }

        public override bool GetHasValue(BeltaraActionValueGetLoadInfo parent)
        {
            // Returns the shared widthCache-based presence flag.
            return parent.HasDiagnosticCrc;
        }
    }
}
#pragma warning restore 1591 // Restore missing doc comment warnings.
