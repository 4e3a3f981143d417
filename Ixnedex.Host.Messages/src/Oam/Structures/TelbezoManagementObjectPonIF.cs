using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO Management Object - PON I/F
    /// </summary>
    public class TelbezoManagementObjectPonIF : TelbezoManagementObjectBase, IEquatable<TelbezoManagementObjectPonIF>
    {
        /// <summary>
        /// Four-byte value, present on the wire only while HasPonIF is true.
        /// </summary>
        private UInt32 ponIF;

        /// <summary>
        /// Create a new TelbezoManagementObjectPonIF object.
        /// </summary>
        public TelbezoManagementObjectPonIF()
        {
            ponIF = 0;
            // Assigned through base because the overriding Leaf setter stores nothing.
            base.Leaf = TelbezoLeafManagementObject.PonIF;
        }

        /// <summary>
        /// Create a new TelbezoManagementObjectPonIF object.
        /// </summary>
        public TelbezoManagementObjectPonIF(UInt32 ponIF)
            : this()
        {
            PonIF = ponIF;
        }

        /// <summary>
        /// PON I/F
        /// </summary>
        public UInt32 PonIF
        {
            get
            {
                return ponIF;
            }
            set
            {
                if (value == PonIF)
                {
                    return;
                }

                ponIF = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PonIF"));
            }
        }
        public Boolean HasPonIF
        {
            get
            {
                // lengthCache at 128 or more marks the value as not present; Pack, the length and
                // Unpack all skip the field then.
                if (lengthCache >= 128)  // Variable containers that were not parsed have 
                {
                    return false;
                }

                return true;
            }
        }

        public override TelbezoLeafManagementObject Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != TelbezoLeafManagementObject.PonIF)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from PonIF");
                }
            }
        }

        /// <summary>
        /// Check equality for TelbezoManagementObjectPonIF.
        /// </summary>
        public Boolean Equals(TelbezoManagementObjectPonIF other)
        {
            if (other == null)
            {
                return false;
            }

            // Presence is compared as well as the value, so a present field and an absent zero
            // field are not equal.
            if ((base.Equals(other))
                && (PonIF.Equals(other.PonIF))
                && (HasPonIF == other.HasPonIF)
                )
            {
                return true;
            }

            return false;
        }

        public override Boolean Equals(TelbezoManagementObjectBase other)
        {
            return (other != null) && typeof(TelbezoManagementObjectPonIF).IsAssignableFrom(other.GetType()) && Equals((TelbezoManagementObjectPonIF)other);
        }

        /// <summary>
        /// Serializes the object into the provided BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter where the binary representation of this object will be serialized to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes nothing when the field is absent, keeping output in step with
            // GetSpecificByteLength.
            if (HasPonIF)
            {
                writer.Write(PonIF);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.  All referenced data will be cloned.</returns>
        public TelbezoManagementObjectPonIF CloneSpecific()
        {
            var clone = new TelbezoManagementObjectPonIF();

            // Only PonIF is copied; whether the field is present is not carried into the clone.
            clone.PonIF = PonIF;

            return clone;
        }

        /// <summary>
        /// Gets the specific byte length.
        /// </summary>
        /// <returns></returns>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 width = 0;

            if (HasPonIF)
            {
                // Width of the UInt32 PonIF.
                width += 4;
            }

            return width;
        }

        /// <summary>
        /// Deserialize all the classified fields in the object by stripping them from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader where the binary representation of the classified fields will be unserialized from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasPonIF)
                {
                    // Read is skipped when absent; any failure here, including a short stream, is
                    // reported as PonIF.
                    PonIF = reader.ReadUInt32();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PonIF");
            }

            // Whatever follows the known field is kept as raw bytes rather than dropped.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>A clone of the current instance.  All referenced data will be cloned.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
