/*
 * Holds five values (an Onu address, a one-byte PhyAddr and three 16-bit values Reg, Mask and
 * Val), raises change notifications when they change, compares them field by field, and converts
 * them to and from a binary stream. Pack writes the fields in a fixed order, Unpack reads them
 * back in that same order, and GetByteLength adds up the sizes of that layout, so the three must
 * change together. Each setter ignores an unchanged value and raises PropertyChanged otherwise.
 * Unpack assigns the numeric fields through those setters, so decoding also raises notifications
 * for any field whose value changes.
 */
using MacAddress = Utilities.MacAddress;
using OltCommunicationLib;
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Base Class
    public class GetPhyAddressableOnuMdioResponseBase : PackableNotifyBase,
        IEquatable<GetPhyAddressableOnuMdioResponseBase>
    {
        #region Constructors
        /// <summary>
        /// Gives Onu a fresh MacAddress so the field starts non-null, in line with the setter's
        /// refusal of null; the numeric fields start at zero.
        /// </summary>
        public GetPhyAddressableOnuMdioResponseBase()
        {
            this.onu = new MacAddress();
            this.phyAddr = 0;
            this.reg = 0;
            this.mask = 0;
            this.val = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so Onu already holds an instance, then
        /// assigns through the setters; every argument that differs from its default (for example
        /// phyAddr 3 against 0) raises a PropertyChanged event during construction.
        /// </summary>
        public GetPhyAddressableOnuMdioResponseBase(MacAddress onu, byte phyAddr, UInt16 reg, UInt16 mask, UInt16 val)
            : this()
        {
            this.Onu = onu;
            this.PhyAddr = phyAddr;
            this.Reg = reg;
            this.Mask = mask;
            this.Val = val;
        }
        #endregion

        #region Properties

        [Browsable(false)]
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }

            // An equal value returns with no event before the null test runs; otherwise null
            // throws ArgumentNullException, and any other address is stored and announced as
            // "Onu".
            set
            {
                if (value == this.Onu)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.onu = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
                }
            }
        }

        public byte PhyAddr
        {
            get
            {
                return this.phyAddr;
            }

            // As in every setter here, an unchanged value is ignored, so PropertyChanged fires
            // only on a real change: setting PhyAddr to 5 twice raises one event.
            set
            {
                if (value == this.PhyAddr)
                {
                    return;
                }
                else
                {
                    this.phyAddr = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PhyAddr"));
                }
            }
        }

        public UInt16 Reg
        {
            get
            {
                return this.reg;
            }

            set
            {
                if (value == this.Reg)
                {
                    return;
                }
                else
                {
                    this.reg = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reg"));
                }
            }
        }

        public UInt16 Mask
        {
            get
            {
                return this.mask;
            }

            set
            {
                if (value == this.Mask)
                {
                    return;
                }
                else
                {
                    this.mask = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mask"));
                }
            }
        }

        public UInt16 Val
        {
            get
            {
                return this.val;
            }

            set
            {
                if (value == this.Val)
                {
                    return;
                }
                else
                {
                    this.val = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
                }
            }
        }

        #endregion

        #region IEquatable<GetPhyAddressableOnuMdioResponseBase> Members

        /// <summary>
        /// Compares all five fields; Onu uses MacAddress.Equals and the numeric fields compare by
        /// value, and a null argument gives false.
        /// </summary>
        public bool Equals(GetPhyAddressableOnuMdioResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            return (Onu.Equals(other.Onu)
                && PhyAddr.Equals(other.PhyAddr)
                && Reg.Equals(other.Reg)
                && Mask.Equals(other.Mask)
                && Val.Equals(other.Val));
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes Onu through its own Pack, then PhyAddr as one byte and Reg, Mask and Val as two
        /// bytes each in BinaryWriter's little-endian order; Unpack reads the same sequence.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.PhyAddr);
            writer.Write(this.Reg);
            writer.Write(this.Mask);
            writer.Write(this.Val);
        }

        /// <summary>
        /// Each read sits in its own try, so a short or bad stream becomes a MessageUnpackException
        /// that names the field where decoding stopped, and fields read before it keep their new
        /// values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Decodes into the existing Onu instance instead of assigning through the setter,
                // so this class raises no "Onu" change event here.
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }

            try
            {
                this.PhyAddr = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PhyAddr");
            }

            try
            {
                this.Reg = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reg");
            }

            try
            {
                this.Mask = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mask");
            }

            try
            {
                this.Val = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
        }

        /// <summary>
        /// Totals the fixed layout: 6 bytes counted for Onu, 1 for PhyAddr and 2 each for Reg, Mask
        /// and Val, giving 6+1+2+2+2 = 13; the 6 has to match what MacAddress.Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += 6;

            length += 1;

            length += 2;

            length += 2;

            length += 2;

            return length;
        }
        #endregion

        #region Member Data

        private MacAddress onu;

        private byte phyAddr;

        private UInt16 reg;

        private UInt16 mask;

        private UInt16 val;
        #endregion
    }
    #endregion
}
