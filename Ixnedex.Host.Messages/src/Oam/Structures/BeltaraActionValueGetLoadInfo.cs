using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    ///   Beltara Action Value Get Load Info
    /// </summary>
    public class BeltaraActionValueGetLoadInfo : BeltaraActionValueBase, IEquatable<BeltaraActionValueGetLoadInfo>
    {
        /// <summary>
        /// Each image is described by a 16-bit version and a 32-bit CRC. On the wire each version
        /// precedes its CRC, in the order boot, personality, APP0, APP1, diagnostic. The field
        /// declarations do not follow that order.
        /// </summary>
        private uint bootCrc;

        private ushort bootVersion;

        private uint diagnosticCrc;

        private ushort diagnosticVersion;

        private uint personalityCrc;

        private ushort personalityVersion;

        private uint app0Crc;

        private ushort app0Version;

        private uint app1Crc;

        private ushort app1Version;

        /// <summary>
        /// Creates a new instance of the <see cref="BeltaraActionValueGetLoadInfo"/> class.
        /// </summary>
        public BeltaraActionValueGetLoadInfo()
        {
            // The constructor zeroes the fields in a different order from the wire layout. Only
            // Pack and UnpackClassifiedFields fix the order on the wire.
            bootVersion = 0;
            bootCrc = 0;
            personalityVersion = 0;
            personalityCrc = 0;
            app0Version = 0;
            app0Crc = 0;
            app1Version = 0;
            app1Crc = 0;
            diagnosticVersion = 0;
            diagnosticCrc = 0;

            // The base Leaf is set directly because the overriding Leaf setter below only
            // validates and never stores.
            base.Leaf = BeltaraLeafAction.GetLoadInfo;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="BeltaraActionValueGetLoadInfo" /> class.
        /// </summary>
        /// <param name="bootVersion">Boot Version</param>
        /// <param name="bootCrc">Boot CRC</param>
        /// <param name="personalityVersion">Personality Version</param>
        /// <param name="personalityCrc">Personality CRC</param>
        /// <param name="app0Version">APP0 Version</param>
        /// <param name="app0Crc">APP0 CRC</param>
        /// <param name="app1Version">APP1 Version</param>
        /// <param name="app1Crc">APP1 CRC</param>
        /// <param name="diagnosticVersion">Diagnostic Version</param>
        /// <param name="diagnosticCrc">Diagnostic CRC</param>
        public BeltaraActionValueGetLoadInfo(
            ushort bootVersion,
            uint bootCrc,
            ushort personalityVersion,
            uint personalityCrc,
            ushort app0Version,
            uint app0Crc,
            ushort app1Version,
            uint app1Crc,
            ushort diagnosticVersion,
            uint diagnosticCrc) : this()
        {
            // Assignment goes through the property setters, so each non-default argument raises
            // PropertyChanged during construction.
            BootVersion = bootVersion;
            BootCrc = bootCrc;
            PersonalityVersion = personalityVersion;
            PersonalityCrc = personalityCrc;
            App0Version = app0Version;
            App0Crc = app0Crc;
            App1Version = app1Version;
            App1Crc = app1Crc;
            DiagnosticVersion = diagnosticVersion;
            DiagnosticCrc = diagnosticCrc;
        }

        /// <summary>
        ///   Boot Version
        /// </summary>
        [FieldName("Boot Version")]
        [Description("")]
        public ushort BootVersion
        {
            get
            {
                return bootVersion;
            }

            set
            {
                // The setter returns early when the value is unchanged, so PropertyChanged fires
                // only on a real change.
                if (value == BootVersion) return;
                bootVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BootVersion"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the BootVersion field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the BootVersion field exists within the structure.
        /// </value>
        public bool HasBootVersion
        {
            get
            {
                // All ten Has* properties share this one test on widthCache. They are present or
                // absent together. When widthCache is 0x80 or more, the structure has no image
                // fields at all: Pack writes nothing, the length is 0, and unpacking reads
                // nothing.
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   Boot CRC
        /// </summary>
        [FieldName("Boot CRC")]
        [Description("")]
        public uint BootCrc
        {
            get
            {
                return bootCrc;
            }

            set
            {
                if (value == BootCrc) return;
                bootCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BootCrc"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the BootCrc field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the BootCrc field exists within the structure.
        /// </value>
        public bool HasBootCrc
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   Personality Version
        /// </summary>
        [FieldName("Personality Version")]
        [Description("")]
        public ushort PersonalityVersion
        {
            get
            {
                return personalityVersion;
            }

            set
            {
                if (value == PersonalityVersion) return;
                personalityVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PersonalityVersion"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the PersonalityVersion field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the PersonalityVersion field exists within the structure.
        /// </value>
        public bool HasPersonalityVersion
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   Personality CRC
        /// </summary>
        [FieldName("Personality CRC")]
        [Description("")]
        public uint PersonalityCrc
        {
            get
            {
                return personalityCrc;
            }

            set
            {
                if (value == PersonalityCrc) return;
                personalityCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PersonalityCrc"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the PersonalityCrc field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the PersonalityCrc field exists within the structure.
        /// </value>
        public bool HasPersonalityCrc
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   APP0 Version
        /// </summary>
        [FieldName("APP0 Version")]
        [Description("")]
        public ushort App0Version
        {
            get
            {
                return app0Version;
            }

            set
            {
                if (value == App0Version) return;
                app0Version = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App0Version"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the App0Version field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the App0Version field exists within the structure.
        /// </value>
        public bool HasApp0Version
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   APP0 CRC
        /// </summary>
        [FieldName("APP0 CRC")]
        [Description("")]
        public uint App0Crc
        {
            get
            {
                return app0Crc;
            }

            set
            {
                if (value == App0Crc) return;
                app0Crc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App0Crc"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the App0Crc field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the App0Crc field exists within the structure.
        /// </value>
        public bool HasApp0Crc
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   APP1 Version
        /// </summary>
        [FieldName("APP1 Version")]
        [Description("")]
        public ushort App1Version
        {
            get
            {
                return app1Version;
            }

            set
            {
                if (value == App1Version) return;
                app1Version = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App1Version"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the App1Version field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the App1Version field exists within the structure.
        /// </value>
        public bool HasApp1Version
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   APP1 CRC
        /// </summary>
        [FieldName("APP1 CRC")]
        [Description("")]
        public uint App1Crc
        {
            get
            {
                return app1Crc;
            }

            set
            {
                if (value == App1Crc) return;
                app1Crc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App1Crc"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the App1Crc field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the App1Crc field exists within the structure.
        /// </value>
        public bool HasApp1Crc
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   Diagnostic Version
        /// </summary>
        [FieldName("Diagnostic Version")]
        [Description("")]
        public ushort DiagnosticVersion
        {
            get
            {
                return diagnosticVersion;
            }

            set
            {
                if (value == DiagnosticVersion) return;
                diagnosticVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiagnosticVersion"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the DiagnosticVersion field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the DiagnosticVersion field exists within the structure.
        /// </value>
        public bool HasDiagnosticVersion
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   Diagnostic CRC
        /// </summary>
        [FieldName("Diagnostic CRC")]
        [Description("")]
        public uint DiagnosticCrc
        {
            get
            {
                return diagnosticCrc;
            }

            set
            {
                if (value == DiagnosticCrc) return;
                diagnosticCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiagnosticCrc"));
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the DiagnosticCrc field has a value.
        /// </summary>
        /// <value>
        ///   A value indicating if the DiagnosticCrc field exists within the structure.
        /// </value>
        public bool HasDiagnosticCrc
        {
            get
            {
                if (widthCache >= 0x80)
                    return false;
                return true;
            }
        }

        /// <summary>
        ///   Classification of the BeltaraAction message.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public override BeltaraLeafAction Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                // Leaf is fixed at GetLoadInfo. Assigning the same value is accepted and ignored,
                // and any other value throws.
                if (value != BeltaraLeafAction.GetLoadInfo)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetLoadInfo");
            }
        }

        /// <summary>
        ///   Equals comparison with another  class.
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns>
        /// True if <paramref name="other"/> has the same value as this object.
        /// </returns>
        public bool Equals(BeltaraActionValueGetLoadInfo other)
        {
            //other should not be null.
            if (ReferenceEquals(other, null))
                return false;

            //Invoke base for checking standard values and/or base classes.
            if (!base.Equals(other))
                return false;

            // Presence is compared as well as value, so two default-valued objects with different
            // widthCache are not equal.
            if (!BootVersion.Equals(other.BootVersion) || HasBootVersion != other.HasBootVersion)
                return false;

            if (!BootCrc.Equals(other.BootCrc) || HasBootCrc != other.HasBootCrc)
                return false;

            if (!PersonalityVersion.Equals(other.PersonalityVersion) || HasPersonalityVersion != other.HasPersonalityVersion)
                return false;

            if (!PersonalityCrc.Equals(other.PersonalityCrc) || HasPersonalityCrc != other.HasPersonalityCrc)
                return false;

            if (!App0Version.Equals(other.App0Version) || HasApp0Version != other.HasApp0Version)
                return false;

            if (!App0Crc.Equals(other.App0Crc) || HasApp0Crc != other.HasApp0Crc)
                return false;

            if (!App1Version.Equals(other.App1Version) || HasApp1Version != other.HasApp1Version)
                return false;

            if (!App1Crc.Equals(other.App1Crc) || HasApp1Crc != other.HasApp1Crc)
                return false;

            if (!DiagnosticVersion.Equals(other.DiagnosticVersion) || HasDiagnosticVersion != other.HasDiagnosticVersion)
                return false;

            if (!DiagnosticCrc.Equals(other.DiagnosticCrc) || HasDiagnosticCrc != other.HasDiagnosticCrc)
                return false;

            //Nothing to do now.
            return true;
        }

        /// <summary>
        ///   Equals comparison with another abstract class.
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns>
        /// True if <paramref name="other"/> has the same value as this object.
        /// </returns>
        public override bool Equals(BeltaraActionValueBase other)
        {
            // A subclass instance is accepted through IsAssignableFrom, so the comparison is with
            // the typed Equals, not with exact type identity.
            return !ReferenceEquals(other, null) && typeof (BeltaraActionValueGetLoadInfo).IsAssignableFrom(other.GetType()) && Equals((BeltaraActionValueGetLoadInfo) other);
        }

        /// <summary>
        ///   Writes the byte version of this class to a writer.
        /// </summary>
        /// <param name="writer">Message writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base writes its header first. The fields then follow in the same order that
            // UnpackClassifiedFields reads them, with no separators.
            base.Pack(writer);

            // BinaryWriter writes little-endian. A version takes 2 bytes and a CRC takes 4.
            if (HasBootVersion)
                writer.Write(BootVersion);

            if (HasBootCrc)
                writer.Write(BootCrc);

            if (HasPersonalityVersion)
                writer.Write(PersonalityVersion);

            if (HasPersonalityCrc)
                writer.Write(PersonalityCrc);

            if (HasApp0Version)
                writer.Write(App0Version);

            if (HasApp0Crc)
                writer.Write(App0Crc);

            if (HasApp1Version)
                writer.Write(App1Version);

            if (HasApp1Crc)
                writer.Write(App1Crc);

            if (HasDiagnosticVersion)
                writer.Write(DiagnosticVersion);

            if (HasDiagnosticCrc)
                writer.Write(DiagnosticCrc);
        }

        /// <summary>
        /// Method to do the typed deep clone
        /// </summary>
        /// <returns>A deep copy of the instance</returns>
        public BeltaraActionValueGetLoadInfo CloneSpecific()
        {
            // The clone copies the ten values but not widthCache, so the clone's Has* state comes
            // from its own defaults.
            BeltaraActionValueGetLoadInfo retVal = new BeltaraActionValueGetLoadInfo();

            retVal.BootVersion = BootVersion;
            retVal.BootCrc = BootCrc;
            retVal.PersonalityVersion = PersonalityVersion;
            retVal.PersonalityCrc = PersonalityCrc;
            retVal.App0Version = App0Version;
            retVal.App0Crc = App0Crc;
            retVal.App1Version = App1Version;
            retVal.App1Crc = App1Crc;
            retVal.DiagnosticVersion = DiagnosticVersion;
            retVal.DiagnosticCrc = DiagnosticCrc;

            return retVal;
        }

        /// <summary>
        /// Gets the length of the DataObject.
        /// </summary>
        /// <returns>
        /// The length of the DataObject if known at this time.
        /// Will return a length of 0 if length is unknown.
        /// </returns>
        protected override int GetSpecificByteLength()
        {
            // With every field present, the total is 5 × (2 + 4) = 30 bytes. This must match
            // exactly what Pack writes.
            int retVal = 0;

            if (HasBootVersion)
                retVal += sizeof (ushort);

            if (HasBootCrc)
                retVal += sizeof (uint);

            if (HasPersonalityVersion)
                retVal += sizeof (ushort);

            if (HasPersonalityCrc)
                retVal += sizeof (uint);

            if (HasApp0Version)
                retVal += sizeof (ushort);

            if (HasApp0Crc)
                retVal += sizeof (uint);

            if (HasApp1Version)
                retVal += sizeof (ushort);

            if (HasApp1Crc)
                retVal += sizeof (uint);

            if (HasDiagnosticVersion)
                retVal += sizeof (ushort);

            if (HasDiagnosticCrc)
                retVal += sizeof (uint);

            return retVal;
        }

        /// <summary>
        /// Unpacks the message's classified fields, without reading the leaf action.
        /// </summary>
        /// <param name="reader">Binary reader for the message data. It is expected that
        /// the first element in the reader should be the leaf information.</param>
        /// <exception cref="MessageUnpackException">Exception occurred during unpacking.</exception>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //Decode BootVersion field
            try
            {
                // A read past the end of the stream surfaces as MessageUnpackException carrying
                // the field name, and the inner exception is dropped.
                if (HasBootVersion)
                    BootVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BootVersion");
            }

            //Decode BootCrc field
            try
            {
                if (HasBootCrc)
                    BootCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BootCrc");
            }

            //Decode PersonalityVersion field
            try
            {
                if (HasPersonalityVersion)
                    PersonalityVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersonalityVersion");
            }

            //Decode PersonalityCrc field
            try
            {
                if (HasPersonalityCrc)
                    PersonalityCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersonalityCrc");
            }

            //Decode App0Version field
            try
            {
                if (HasApp0Version)
                    App0Version = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Version");
            }

            //Decode App0Crc field
            try
            {
                if (HasApp0Crc)
                    App0Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Crc");
            }

            //Decode App1Version field
            try
            {
                if (HasApp1Version)
                    App1Version = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Version");
            }

            //Decode App1Crc field
            try
            {
                if (HasApp1Crc)
                    App1Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Crc");
            }

            //Decode DiagnosticVersion field
            try
            {
                if (HasDiagnosticVersion)
                    DiagnosticVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagnosticVersion");
            }

            //Decode DiagnosticCrc field
            try
            {
                if (HasDiagnosticCrc)
                    DiagnosticCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagnosticCrc");
            }

            // Any trailing bytes after the last field are kept as unparsed bytes rather than
            // rejected. An empty remainder gives an empty collection.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Method to do the shallow clone.
        /// </summary>
        /// <returns>A shallow clone of the instance</returns>
        public override object Clone()
        {
            // This returns the typed copy, which copies every value despite the summary calling it
            // a shallow clone.
            return (object) CloneSpecific();
        }
    }
}
