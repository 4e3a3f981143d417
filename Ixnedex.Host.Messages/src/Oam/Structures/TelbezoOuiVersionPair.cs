using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Telbezo oui version pair
    /// </summary>
    [Serializable()]
    public class TelbezoOuiVersionPair : PackableNotifyBase, ICustomType, IEquatable<TelbezoOuiVersionPair>
    {
        WellKnownOui oui;
        Byte version;
    
        /// <summary>
        /// Initializes a new TelbezoOuiVersionPair with the following defaults:
        ///     Oui: 0
        ///     Version: 0
        /// </summary>
        public TelbezoOuiVersionPair()
        {
            oui = 0;
            version = 0;
        }

        /// <summary>
        /// Initializes a new TelbezoOuiVersionPair with the specified values
        /// </summary>
        public TelbezoOuiVersionPair(WellKnownOui oui, Byte version)
                    : this()
        {
            Oui = oui;
            Version = version;
        }

        /// <summary>
        /// OUI
        /// </summary>
        public WellKnownOui Oui {
            get {
                return oui;
            }
            set {
                if (value == Oui)
                {
                    return;
                }
    
                oui = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
            }
        }

        /// <summary>
        /// Version
        /// </summary>
        public Byte Version {
            get {
                return version;
            }
            set {
                if (value == Version)
                {
                    return;
                }
    
                version = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Version"));
            }
        }

        /// <summary>
        /// Test if two TelbezoOuiVersionPairs are equal
        /// </summary>
        /// <param name="other">The TelbezoOuiVersionPair to compare</param>
        /// <returns>True if the objects are equal</returns>
        public bool Equals(TelbezoOuiVersionPair other)
        {
            if ((object)other == null)
            {
                return false;
            }
    
            // OUI and version must both match for equality.
            if (!Oui.Equals(other.Oui))
            {
                return false;
            }
    
            return Version.Equals(other.Version);
        }
    
        /// <summary>
        /// Pack the structure into a sequence of bytes using the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            ((UInt24)(uint)Oui).Pack(writer);
            // A one-byte version follows the OUI, giving four bytes in total.
            writer.Write(Version);
        }
    
        /// <summary>
        /// Create a copy-by-value of a TelbezoOuiVersionPair object.
        /// </summary>
        /// <returns>A copy-by-value of a TelbezoOuiVersionPair object</returns>
        public TelbezoOuiVersionPair Clone()
        {
            TelbezoOuiVersionPair copy = new TelbezoOuiVersionPair();

            copy.Oui = Oui;
            copy.Version = Version;

            return copy;
        }

        /// <summary>
        /// Returns the length of the structure as a sequence of bytes when packed.
        /// </summary>
        /// <returns>The number of bytes after packing.</returns>
        public int GetByteLength()
        {
            var length = 0;

            // Three bytes for the OUI and one for the version, for a total of four.
            length += 3;
            length++;

            return length;
        }

        /// <summary>
        /// Unpack the structure from the provided BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader used to read from the stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Oui
            try {
                // Three bytes are read and widened to uint before the cast, so any 24-bit value
                // becomes a WellKnownOui even if it has no named member.
                Oui = (WellKnownOui)(uint)UInt24.StaticUnpack(reader);
            } catch(Exception) {
                throw new MessageUnpackException("Oui");
            }
            // Version
            try {
                // A failure is reported under "Version", so a short buffer names the field that
                // ran out.
                Version = reader.ReadByte();
            } catch(Exception) {
                throw new MessageUnpackException("Version");
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// Descriptor for TelbezoOuiVersionPair
    /// </summary>
    internal class TelbezoOuiVersionPairDescriptor : StructureDescriptor<TelbezoOuiVersionPair>
    {
        public TelbezoOuiVersionPairDescriptor()
            : base("TelbezoOuiVersionPair",
                   "TELBEZO OUI Version Pair",
                   "",
                   Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoOuiVersionPair_OuiFieldDescriptor(),
                new TelbezoOuiVersionPair_VersionFieldDescriptor()
            };
        }

    }

    internal class TelbezoOuiVersionPair_OuiFieldDescriptor : FieldDescriptor<WellKnownOui, TelbezoOuiVersionPair>
    {
        public TelbezoOuiVersionPair_OuiFieldDescriptor()
            : base("Oui",
                   "OUI",
                   "")
        {
        }

        public override WellKnownOui GetValue(TelbezoOuiVersionPair parent)
        {
            return parent.Oui;
        }

        public override void SetValue(TelbezoOuiVersionPair parent, WellKnownOui value)
        {
            parent.Oui = value;
        }
    }

    internal class TelbezoOuiVersionPair_VersionFieldDescriptor : FieldDescriptor<Byte, TelbezoOuiVersionPair>
    {
        public TelbezoOuiVersionPair_VersionFieldDescriptor()
            : base("Version",
                   "Version",
                   "")
        {
        }

        public override Byte GetValue(TelbezoOuiVersionPair parent)
        {
            return parent.Version;
        }

        public override void SetValue(TelbezoOuiVersionPair parent, Byte value)
        {
            parent.Version = value;
        }
    }
}
