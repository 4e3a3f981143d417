/*
 * Autonomous ready message holding a fixed sequence of identity fields, packed in network order.
 * These are the OLT MAC, product code and version, OUI, vendor info, firmware version, JEDEC and
 * chip identifiers, and port counts. The array fields start at fixed sizes, three bytes for the
 * OUI and 64 for the vendor info, and stay all zero until unpacked. Timeout is a stored value,
 * seeded from the static DefaultTimeout at construction.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class Tk3721ReadyMessage : AutoPackMessage, IAutonomousMessage
    {
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public MacAddress oltId;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 reserved;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 productCode = 0;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 productVersion = 0;

        /// <summary>
        /// Starts as 3 zero bytes until unpacked.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public byte[] IEEEOui = new byte[3];

        /// <summary>
        /// Starts as 64 zero bytes until unpacked.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public byte[] extendedVendorInfo = new byte[64];

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 firmwareVersion = 0;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 jedec = 0;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 chipType = 0;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt32 chipVer = 0;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public byte numLnp = 0;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public byte numEpon = 0;

        /// <summary>
        /// We're trying to count on the fact (wish) that the reset that triggers ready message
        /// will result in a speedy result
        /// </summary>
        public static int DefaultTimeout = 60000;

        /// <summary>
        /// DefaultTimeout is copied at construction, so changing it affects only messages created
        /// afterwards. For example, after setting it to 30000, instances built before the change
        /// keep 60000.
        /// </summary>
        public Tk3721ReadyMessage()
            : base()
        {
            this.msgId = MessageIds.TK3721Ready;
            Timeout = DefaultTimeout;
        }

        /// <summary>
        /// The stored value behind Timeout; any assignment replaces the copy taken from
        /// DefaultTimeout.
        /// </summary>
        private int myTimeout;
        public int Timeout
        {
            get
            {
                return myTimeout;
            }
            set
            {
                myTimeout = value;
            }
        }
    }
}
