/*
 * Models a MulticastRegisterResponse vendor-extended body: a flags byte and two ushort LLIDs after
 * the base part. Pack and UnpackClassifiedFields handle the three fields in the same fixed order,
 * and GetSpecificByteLength always reports 5 bytes for them. No field depends on a width check,
 * and leftover bytes are not collected. The Op classifier is set to MulticastRegisterResponse by
 * the constructor, and the Op override refuses other values.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraVendorExtendedMulticastRegisterResponse : BeltaraVendorExtendedBase, IEquatable<BeltaraVendorExtendedMulticastRegisterResponse>
    {
        #region Backing Fields

        /// <summary>
        /// The three fields go on the wire in declaration order: flags, multicastLlid, unicastLlid.
        /// </summary>
        private byte                                flags;
        private ushort                              multicastLlid;
        private ushort                              unicastLlid;

        #endregion Backing Fields

        #region Properties

        public byte Flags
        {
            get { return flags; }

            // Raises PropertyChanged only when the value actually changes; the two LLID setters
            // behave the same way.
            set
            {
                if (value == Flags)
                {
                    return;
                }

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        public ushort MulticastLlid
        {
            get { return multicastLlid; }

            set
            {
                if (value == MulticastLlid)
                {
                    return;
                }

                multicastLlid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastLlid"));
            }
        }

        public ushort UnicastLlid
        {
            get { return unicastLlid; }

            set
            {
                if (value == UnicastLlid)
                {
                    return;
                }

                unicastLlid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnicastLlid"));
            }
        }

        public override BeltaraOpCode Op
        {
            get { return base.Op; }

            // Only MulticastRegisterResponse is accepted, and even that is not stored; the
            // classifier is set by base.Op in the constructor.
            set
            {
                if (value != BeltaraOpCode.MulticastRegisterResponse)
                {
                    throw new MessageFrameworkOperationException(
                    "Classifier value cannot be changed from MulticastRegisterResponse");
                }
            }
        }

        #endregion Properties


        #region Constructors

        public BeltaraVendorExtendedMulticastRegisterResponse()
        {
            // All three fields already start at 0, so these assignments raise no PropertyChanged.
            Flags                               = 0;
            MulticastLlid                       = 0;
            UnicastLlid                         = 0;

            // Set through base.Op, because the overriding setter discards its argument.
            base.Op                             = BeltaraOpCode.MulticastRegisterResponse;
        }

        /// <summary>
        /// Runs this() first, so Op is set before the fields are assigned; each nonzero argument
        /// raises one PropertyChanged.
        /// </summary>
        public BeltaraVendorExtendedMulticastRegisterResponse(
            byte                                flags,
            ushort                              multicastLlid,
            ushort                              unicastLlid) : this()
        {
            Flags                               = flags;
            MulticastLlid                       = multicastLlid;
            UnicastLlid                         = unicastLlid;
        }

        #endregion Constructors

        #region IEquatable<BeltaraVendorExtendedMulticastRegisterResponse> Members

        public bool Equals(BeltaraVendorExtendedMulticastRegisterResponse other)
        {

            if (other == null)
            {
                return false;
            }

            // Compares the base part and all three fields by value.
            return base.Equals(other) &&
                    Flags.Equals(other.Flags) &&
                    MulticastLlid.Equals(other.MulticastLlid) &&
                    UnicastLlid.Equals(other.UnicastLlid);
        }

        #endregion IEquatable<BeltaraVendorExtendedMulticastRegisterResponse> Members

        public override bool Equals(BeltaraVendorExtendedBase other)
        {
            // Null, or an object that is neither this type nor a subclass, is unequal.
            return((other != null) &&
                   (typeof(BeltaraVendorExtendedMulticastRegisterResponse).IsAssignableFrom(
                        other.GetType())) &&
                        (Equals((BeltaraVendorExtendedMulticastRegisterResponse)other)));
        }

        #region Pack Function

        /// <summary>
        /// Writes 5 bytes after the base part, with the ushorts little-endian: Flags 0x01,
        /// MulticastLlid 0x0102 and UnicastLlid 0x0003 give 01 02 01 03 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(Flags);
            writer.Write(MulticastLlid);
            writer.Write(UnicastLlid);
        }

        #endregion Pack Function

        #region Specific Clone Function

        /// <summary>
        /// Copies the three fields through their setters; Op comes from the constructor.
        /// </summary>
        public BeltaraVendorExtendedMulticastRegisterResponse CloneSpecific()
        {
            BeltaraVendorExtendedMulticastRegisterResponse clone      =
                new BeltaraVendorExtendedMulticastRegisterResponse();
            clone.Flags                         = Flags;
            clone.MulticastLlid                 = MulticastLlid;
            clone.UnicastLlid                   = UnicastLlid;

            return clone;
        }

        #endregion Specific Clone Function

        #region Protected Virtual Implementation Methods

        /// <summary>
        /// Always 1 + 2 + 2 = 5, matching the byte and two ushorts that Pack writes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length                          = 0;

            length                              += 1;
            length                              += 2;
            length                              += 2;

            return(length);
        }
        /// <summary>
        /// Each field is read inside its own try, so the thrown MessageUnpackException names the
        /// field that ran out of bytes, while fields read before the failure keep their new values.
        /// Bytes after UnicastLlid stay unread in the reader.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Flags                           = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }
            try
            {
                // For example, a stream holding only the flags byte makes this ReadUInt16 throw,
                // reported as MulticastLlid, after Flags has already been updated.
                MulticastLlid                   = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MulticastLlid");
            }
            try
            {
                UnicastLlid                     = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UnicastLlid");
            }
        }

        #endregion Protected Virtual Implementation Methods

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion ICloneable Members
    }
}
