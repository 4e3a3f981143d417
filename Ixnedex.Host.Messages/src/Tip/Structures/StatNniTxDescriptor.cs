/*
 * Describes the StatNniTx enumeration of transmit statistics to the message framework, in the same
 * shape as the other statistic descriptors. The constructor hands the name, display name,
 * description and Statistics category to the base class, and GetEntries supplies every member with
 * display text, a description and its byte value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The value type is Byte, so every statistic code must fit in 0 to 255, and All already takes
    /// the top value.
    /// </summary>
    internal class StatNniTxDescriptor : EnumDescriptor<StatNniTx, Byte>
    {
        #region Constructor
        public StatNniTxDescriptor()
            : base("StatNniTx", "Stat Nni Tx", "Statistic elements for the 'NniTx' group", Categories.Statistics, false)
        {
        }
        #endregion

        #region Enum Descriptor Members
        /// <summary>
        /// Builds a new array on each call. Codes run without gaps from None at 0 through
        /// BufferUnderrun at 16 and then jump to All at 255, so the next free code below All is 17.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // By their descriptions, entries 3 to 5 split transmitted frames into unicast,
            // multicast and broadcast, and entries 6 to 12 split them by packet size.
            return new EnumEntryDescriptor<Byte>[]{
            
      new EnumEntryDescriptor<Byte>(
			"None", 
			"None", 
			"Common to all groups, this indicates 'not processed'", 
			(byte)0),

      new EnumEntryDescriptor<Byte>(
			"Bytes", 
			"Bytes", 
			"Number of bytes successfully transmitted", 
			(byte)1),

      new EnumEntryDescriptor<Byte>(
			"Frames", 
			"Frames", 
			"Number of packets transmitted (Unicast + Multiccast + Broadcast)", 
			(byte)2),

      new EnumEntryDescriptor<Byte>(
			"UnicastFrames", 
			"Unicast Frames", 
			"Number of Unicast frames transmitted", 
			(byte)3),

      new EnumEntryDescriptor<Byte>(
			"MulticastFrames", 
			"Multicast Frames", 
			"Number of Multicast frames transmitted", 
			(byte)4),

      new EnumEntryDescriptor<Byte>(
			"BroadcastFrames", 
			"Broadcast Frames", 
			"Number of Broadcast frames transmitted", 
			(byte)5),

      new EnumEntryDescriptor<Byte>(
			"Tx64ByteFrames", 
			"Tx64 Byte Frames", 
			"Number of 64 byte packets transmitted", 
			(byte)6),

      new EnumEntryDescriptor<Byte>(
			"Tx65_127ByteFrames", 
			"Tx65_127 Byte Frames", 
			"Number of packets transmitted with size 65 to 127 bytes", 
			(byte)7),

      new EnumEntryDescriptor<Byte>(
			"Tx128_255ByteFrames", 
			"Tx128_255 Byte Frames", 
			"Number of packets transmitted with size 128 to 255 bytes", 
			(byte)8),

      new EnumEntryDescriptor<Byte>(
			"Tx256_511ByteFrames", 
			"Tx256_511 Byte Frames", 
			"Number of packets transmitted with size 256 to 511 bytes", 
			(byte)9),

      new EnumEntryDescriptor<Byte>(
			"Tx511_1023ByteFrames", 
			"Tx511_1023 Byte Frames", 
			"Number of packets transmitted with size 512 to 1023 bytes", 
			(byte)10),

      new EnumEntryDescriptor<Byte>(
			"Tx1024_1518ByteFrames", 
			"Tx1024_1518 Byte Frames", 
			"Number of packets transmitted with size 1024 to 1518 bytes", 
			(byte)11),

      new EnumEntryDescriptor<Byte>(
			"Greater1518ByteFrames", 
			"Greater1518 Byte Frames", 
			"Number of packets transmitted with size greater than 1518 bytes", 
			(byte)12),

      new EnumEntryDescriptor<Byte>(
			"CrcGen", 
			"Crc Gen", 
			"Number of packets for which MAC generated CRC-32", 
			(byte)13),

      new EnumEntryDescriptor<Byte>(
			"PauseFrames", 
			"Pause Frames", 
			"Number of PAUSE frames transmitted", 
			(byte)14),

      new EnumEntryDescriptor<Byte>(
			"ErroredBytes", 
			"Errored Bytes", 
			"Bytes not transmitted –cause by collision or buffer underrun", 
			(byte)15),

      new EnumEntryDescriptor<Byte>(
			"BufferUnderrun", 
			"Buffer Underrun", 
			"Number of times the transmit buffer underran", 
			(byte)16),

      new EnumEntryDescriptor<Byte>(
			"All", 
			"All", 
			"Common to all groups, this indicates 'report all stats in this group'", 
			(byte)255)};

        }
        #endregion

    }
}
