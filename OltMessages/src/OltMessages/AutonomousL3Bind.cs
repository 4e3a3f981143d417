/*
 * Receive-only autonomous message. Pack always throws. Unpack reads the common header through
 * UnpackWithNoReturnCode, then two MAC addresses, a 32-bit static IP and a 16-bit VLAN id, in that
 * order. Timeout starts at 10000 and keeps whatever is assigned to it.
 */
using System;

namespace OltMessages
{
    public class AutonomousL3Bind : Message, IAutonomousMessage
    {
        #region IAutonomousMessage Members
        int timeout;
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }
        #endregion
        #region Message Members
        public Utilities.MacAddress Link;
        public Utilities.MacAddress Mac = Utilities.MacAddress.Default;
        public UInt32 StaticIpAddress;
        public UInt16 NetworkVlanID;
        public AutonomousL3Bind()
            : base()
        {
            msgId = MessageIds.L3DynamicBind;
            Timeout = 10000;
        }
        public override byte[] Pack(UInt16 corrTag)
        {
            throw new CannotPackUnpackException("You are not allowed to pack an autonomous message!");
        }
        public override void Unpack(byte[] data)
        {
            System.IO.BinaryReader br;
            base.UnpackWithNoReturnCode(data, out br);
            // Every value is taken from the same reader in sequence, so the order of these lines
            // is the byte order expected in data.
            Link = new Utilities.MacAddress(br);
            Mac = new Utilities.MacAddress(br);
            StaticIpAddress = br.ReadUInt32();
            NetworkVlanID = br.ReadUInt16();
        }
        #endregion
    }
}
