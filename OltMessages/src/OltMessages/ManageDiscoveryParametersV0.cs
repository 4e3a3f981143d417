/*
 * Builds and reads the discovery-parameters message in one of two modes, held in setMsg. The
 * constructor starts in get mode, and SetToSetMessage switches the message id and the direction of
 * the fields. In set mode Pack writes the period (two bytes) and then the window (four bytes),
 * big-endian, after the header that base.Pack adds. In get mode Pack sends only the header, and
 * Unpack reads the same two fields back in that order. Choose the mode before calling Pack or
 * Unpack, because both branch on the flag.
 */
using System;
using System.Linq;
using System.IO;
using Utilities;


namespace OltMessages
{
    public class ManageDiscoveryParametersV0 : Message, ICloneable, IGetMessage, ISetMessage, INoLabel
    {
        public UInt16 discoveryPeriod;
        public UInt32 discoveryWindow;

        /// <summary>
        /// True only after SetToSetMessage; it decides the message id and whether the two fields
        /// are written by Pack or read by Unpack.
        /// </summary>
        bool setMsg = false;

        public ManageDiscoveryParametersV0()
        {
            SetToGetMessage();
        }

        override public byte[] Pack(UInt16 corrTag)
        {
            this.corrTag = corrTag;

            //create a stream & copy values into it
            MemoryStream msgOfBytes = new MemoryStream();
            BigEndianBinaryWriter writeOfBytes = new BigEndianBinaryWriter(msgOfBytes);

            if (setMsg == true)
            {
                writeOfBytes.Write(discoveryPeriod);
                writeOfBytes.Write(discoveryWindow);
            }

            return base.Pack(corrTag, msgOfBytes.ToArray());
        }

        override public void Unpack(byte[] data)
        {
            BinaryReader readOfBytes;
            base.Unpack(data, out readOfBytes);

            // In set mode nothing past the header is read, so both fields keep their current
            // values.
            if (setMsg == true) return;

            discoveryPeriod = readOfBytes.ReadUInt16();
            discoveryWindow = readOfBytes.ReadUInt32();
        }

        public override string MessageData()
        {
            string returnString = string.Format("Discovery Window {0}\nDiscovery Period {1}",
                discoveryWindow, discoveryPeriod);
            return returnString;
        }

        public void SetToGetMessage()
        {
            setMsg = false;
            msgId = MessageIds.GetDiscoveryParametersV0;
        }

        public void SetToSetMessage()
        {
            setMsg = true;
            msgId = MessageIds.SetDiscoveryParametersV0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            ManageDiscoveryParametersV0 objAsMsg = (ManageDiscoveryParametersV0)obj;
            // Only the two parameters are compared; the mode and the correlation tag play no part.
            return this.discoveryPeriod == objAsMsg.discoveryPeriod &&
                this.discoveryWindow == objAsMsg.discoveryWindow;
        }

        public static bool operator ==(ManageDiscoveryParametersV0 a, ManageDiscoveryParametersV0 b)
        {
            return object.Equals(a, b);
        }

        public static bool operator !=(ManageDiscoveryParametersV0 a, ManageDiscoveryParametersV0 b)
        {
            return !object.Equals(a, b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// The copy is built through the constructor, so it is in get mode whatever mode this
        /// instance is in.
        /// </summary>
        public object Clone()
        {
            return new ManageDiscoveryParametersV0
            {
                discoveryPeriod = this.discoveryPeriod,
                discoveryWindow = this.discoveryWindow
            };
        }
    }
}
