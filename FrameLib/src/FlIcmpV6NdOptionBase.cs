/*
 * Base for IPv6 neighbor discovery options, each starting with a one-byte type and a one-byte
 * length. Pack and Unpack here write and read those two bytes before subclasses add their own
 * fields. UnpackOption picks a subclass from a type the caller already knows. The prefix option's
 * reader constructor reads the type byte again itself, so the reader must still sit at the
 * option's start.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    [TypeConverter(typeof(FlIcmpV6NdOptionsConverter))]
    public abstract class FlIcmpV6NdOptionBase : Utilities.IPackable
    {
        #region Properties

        public FlIcmpV6NdOptionType Type { get; set; }

        public byte Length { get; set; }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Subclasses report their full encoded size in bytes here; the ND layer adds these up for
        /// its own length.
        /// </summary>
        public abstract UInt16 GetLengthInBytes();

        #endregion

        #region Methods

        public virtual void Pack(System.IO.BinaryWriter b)
        {
            b.Write((byte)Type);
            b.Write(Length);
        }

        public virtual void Unpack(System.IO.BinaryReader b)
        {
            Type = (FlIcmpV6NdOptionType)b.ReadByte();
            Length = b.ReadByte();
        }

        /// <summary>
        /// Get an option
        /// </summary>
        /// <param name="b">Data to unpack</param>
        /// <param name="type">The type of option to unpack into</param>
        /// <returns></returns>
        public static FlIcmpV6NdOptionBase UnpackOption(System.IO.BinaryReader b, FlIcmpV6NdOptionType type)
        {
            switch (type)
            {
                case FlIcmpV6NdOptionType.SourceLinkLayerAddr:
                    {
                        return new FlIcmpV6NdSourceAddressOption(b);
                    }
                case FlIcmpV6NdOptionType.TargetLinkLayerAddr:
                    {
                        return new FlIcmpV6NdTargetAddressOption(b);
                    }
                case FlIcmpV6NdOptionType.PrefixInfo:
                    {
                        return new FlIcmpV6NdPrefixInfoOption(b);
                    }
                // Any other type returns null and reads nothing from the stream.
                default:
                    {
                        return null;
                    }
            }
        }
        #endregion
    }
}
