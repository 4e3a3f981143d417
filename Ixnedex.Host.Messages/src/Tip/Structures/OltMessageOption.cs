/*
 * Represents a five-byte message option: a 16-bit message ID, a response mode and a reserved byte,
 * held in properties that raise change notifications. Pack, Unpack and GetByteLength share one
 * fixed layout, in the order ID, mode written as a UInt16, then the reserved byte. The descriptors
 * expose the three fields to the framework and mark the reserved one as hidden.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltMessageOption : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltMessageOption>
    {
        ushort messageID;
        OltMessageOptionResponse respondMode;
        byte reserved;

        public OltMessageOption()
        {
            this.messageID = default(ushort);
            // Respond is the default mode; the two-argument constructor replaces it.
            this.respondMode = OltMessageOptionResponse.Respond;
            this.reserved = default(byte);
        }

        /// <summary>
        /// Only the ID and mode are supplied, so the reserved byte stays zero.
        /// </summary>
        public OltMessageOption(ushort messageID, OltMessageOptionResponse respondMode) : this()
        {
            this.MessageID = messageID;
            this.RespondMode = respondMode;
        }

        public ushort MessageID
        {
            get { return messageID; }
            set
            {
                if (value != this.MessageID)
                {
                    this.messageID = value;
                    this.OnPropertyChanged("MessageID");
                }
            }
        }

        public OltMessageOptionResponse RespondMode
        {
            get { return respondMode; }
            set
            {
                if (value != this.RespondMode)
                {
                    this.respondMode = value;
                    this.OnPropertyChanged("RespondMode");
                }
            }
        }

        public byte Reserved
        {
            get { return reserved; }
            set
            {
                if (value != this.Reserved)
                {
                    this.reserved = value;
                    this.OnPropertyChanged("Reserved");
                }
            }
        }

        #region ICustomType Members

        /// <summary>
        /// Compares all three fields, including the reserved byte, so options that differ only
        /// there are unequal.
        /// </summary>
        public bool Equals(OltMessageOption other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return (
                this.MessageID.Equals(other.MessageID) &&
                this.RespondMode.Equals(other.RespondMode) &&
                this.Reserved.Equals(other.Reserved));
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.MessageID);
            // The cast fixes the mode at two bytes, which matches GetByteLength and the ReadUInt16
            // in Unpack.
            writer.Write((UInt16)this.RespondMode);
            writer.Write(this.Reserved);
        }


        public OltMessageOption Clone()
        {
            return new OltMessageOption()
            {
                MessageID = this.MessageID,
                RespondMode = this.RespondMode,
                Reserved = this.Reserved,
            };
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        //IHasByteLength Members
        public int GetByteLength()
        {
            // The total is always 2 + 2 + 1 = 5 bytes, because no field is optional.
            int length = 0;

            length += 2;
            length += 2;
            length += 1;

            return length;
        }

        //IPackable
        public override void Unpack(BinaryReader reader)
        {
            // Reads in Pack's order. A short stream fails on the first field it cannot fill, and
            // that field's name goes into the MessageUnpackException.
            try
            {
                this.MessageID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MessageID");
            }

            try
            {
                // Any 16-bit value is cast to the enum as it is, without checking that it names a
                // defined member.
                this.RespondMode = (OltMessageOptionResponse)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RespondMode");
            }

            try
            {
                this.Reserved = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
        }

        #endregion
    }


    #region Descriptor

    internal class OltMessageOptionDescriptor : StructureDescriptor<OltMessageOption>
    {
        public OltMessageOptionDescriptor()
            : base("OltMessageOption", "OLT Message Option", "", Categories.OltManagement, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new OltMessageOption_MessageIDFieldDescriptor();
            yield return new OltMessageOption_RespondModeFieldDescriptor();
            yield return new OltMessageOption_ReservedFieldDescriptor();
        }
    }

    internal class OltMessageOption_MessageIDFieldDescriptor : FieldDescriptor<ushort, OltMessageOption>
    {
        public OltMessageOption_MessageIDFieldDescriptor()
            : base("MessageID", "Message ID", "")
        {
        }

        public override ushort GetValue(OltMessageOption parent)
        {
            return parent.MessageID;
        }

        public override void SetValue(OltMessageOption parent, ushort value)
        {
            parent.MessageID = value;
        }
    }

    internal class OltMessageOption_RespondModeFieldDescriptor : FieldDescriptor<OltMessageOptionResponse, OltMessageOption>
    {
        public OltMessageOption_RespondModeFieldDescriptor()
            : base("RespondMode", "Respond Mode", "")
        {
        }

        public override OltMessageOptionResponse GetValue(OltMessageOption parent)
        {
            return parent.RespondMode;
        }

        public override void SetValue(OltMessageOption parent, OltMessageOptionResponse value)
        {
            parent.RespondMode = value;
        }
    }

    internal class OltMessageOption_ReservedFieldDescriptor : FieldDescriptor<Byte, OltMessageOption>
    {
        public OltMessageOption_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "")
        {
        }

        public override FieldOptions Options
        {
            get
            {
                // Marked hidden for the framework, although the byte is still packed, unpacked and
                // compared.
                return FieldOptions.Hidden;
            }
        }

        public override Byte GetValue(OltMessageOption parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(OltMessageOption parent, Byte value)
        {
            parent.Reserved = value;
        }
    }
    #endregion
}
