using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

/// <summary>
/// File containing definition for base of Organization Specific Info.
/// </summary>

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Base for an organization-specific block laid out as a one-byte length, a three-byte OUI,
    /// then subtype fields and any leftover bytes. StaticUnpack picks the subtype from the OUI.
    /// </summary>
    public abstract class OrganizationSpecificInfoBase : PackableNotifyBase, ICloneable, IEquatable<OrganizationSpecificInfoBase>
    {
        // Note: Length field is a built-in feature of the structure descriptor. - This seems somewhat inconsistent, but works since length fields are very interdependent and would not make sense as a discrete tlv/subtlv.

        private WellKnownOui oui;
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        public OrganizationSpecificInfoBase()
        {


            oui = (WellKnownOui)0;
        }
        /// <summary>
        /// Organization Unique Identifier - a field that identifies a specific organization or vendor
        /// </summary>
        public virtual WellKnownOui Oui
        {
            get { return oui; }
            set
            {
                if (value == Oui) { return; }

                oui = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
            }
        }
        /// <summary>
        /// Total byte count including the length byte itself, truncated to a byte. With no
        /// leftovers and 10 specific bytes it gives 10 + 3 + 2 = 15.
        /// </summary>
        public byte Length
        {
            get
            {
                var val = unparsedBytes.Count;
                val += GetSpecificByteLength();
                val += 3; //Oui
                val += 2; //Length field
                return (byte)val;
            }
        }

        /// <summary>
        /// Starts empty so the length sums work before any unpack. Subtypes replace it with
        /// whatever their field parsing did not consume.
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new List<Byte>());
        /// <summary>
        /// Get the unparsed (leftover) bytes in this structure. - For unrecognized subclasses.
        /// </summary>
        /// <returns>Unparsed (leftover) bytes after specific subclass field unpacking. For unrecognized subclasses, these may be all the bytes.</returns>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        #region IEquatable<OrganizationSpecificInfoBase> Members

        /// <summary>
        /// Compares only the OUI. Subtypes override this to add their own fields.
        /// </summary>
        public virtual bool Equals(OrganizationSpecificInfoBase other)
        {
            if (other == null)
                return false;
            return Oui.Equals(other.Oui);
        }

        #endregion

        /// <summary>
        /// Writes the length first, then the OUI as three bytes. Subtypes append their fields after
        /// calling this.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Length);
            ((UInt24)(UInt32)Oui).Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);

            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// The reader is passed by ref because it is swapped for one bound to a ConstrainedStream.
        /// Later reads then stop at this block's end instead of running into what follows.
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            var Length = default(byte);
            try
            {
                Length = reader.ReadByte();
                // The stream bound is Length minus 2. Any failure here, including a missing length
                // byte, is reported as a failure of the Length field.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, Length - 2));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }
            try
            {
                // The OUI is read through the constrained reader, so it counts against the bound.
                Oui = (WellKnownOui)(UInt32)UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Oui");
            }
        }

        /*
         * Creates new subclass instance depending on Oui - unrecognized values give an OrganizationSpecificInfoUnknown.
         */
        public static OrganizationSpecificInfoBase StaticUnpack(BinaryReader reader) {
            // Repeats the common-field parsing on local variables because the subtype instance can
            // only be created once the OUI is known.
            var Length = default(byte);

            try
            {
                Length = reader.ReadByte();
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, Length - 2));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }
            var Oui = default(WellKnownOui);
            try
            {
                Oui = (WellKnownOui)(UInt32)UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Oui");
            }
            // Each case sets Oui before parsing the classified fields, and every case hands over
            // the constrained reader. Unrecognized OUIs fall to the unknown subtype, which keeps
            // the bytes.
            switch (Oui)
            {
                case WellKnownOui.Tek:
					{
						var ret = new OrganizationSpecificInfoTek();
						ret.Oui = Oui;
						ret.UnpackClassifiedFields(reader);
						return ret;
					}
                case WellKnownOui.Telbezo:
                    {
                        var ret = new OrganizationSpecificInfoTelbezo();
                        ret.Oui = Oui;
                        ret.UnpackClassifiedFields(reader);
                        return ret;
                    }
                default:
                    {
                        var ret = new OrganizationSpecificInfoUnknown();
                        ret.Oui = Oui;
                        ret.UnpackClassifiedFields(reader);
                        return ret;
                    }
            }
        }

        /// <summary>
        /// Counts the length byte as 1 here, while Length counts it as 2. The two totals therefore
        /// differ by one.
        /// </summary>
        protected int GetCommonByteLength()
        {
            var val = 0;
            val += unparsedBytes.Count;
            val += 1; //Length field
            val += 3; //Oui
            return val;
        }

        #region IHasByteLength Members

        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion
    }
}
