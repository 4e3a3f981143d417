/*
 * Builds and parses EAP frames for an MD5 challenge exchange. EapFrame holds a 4-byte header
 * (code, identifier, big-endian length) next to the data bytes, and assigning the data rewrites
 * the header length. EapRequestMd5AuthFrame fills a request with a random challenge in SetupFrame
 * and serialises it through the FrameBytes getter. The FrameBytes setter parses a received frame,
 * after which HashResult extracts its digest. GetMD5 computes the digest over identifier, secret
 * and challenge, the same 16-byte size HashResult requires.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace OltCommunicationLib
{
    public class EapFrame
    {
        /// <summary>
        /// The setter keeps the header length in step: data length plus 4 header bytes, e.g. 18
        /// data bytes give 22, stored as 0x00 and 0x16.
        /// </summary>
        protected byte[] DataBytes
        {
            get
            {
                return dataBytes;
            }
            set
            {
                dataBytes = value;
                DataLength = (UInt16)(DataBytes.Length + 4);
            }
        }
        byte[] dataBytes;
        protected byte[] headerBytes = new byte[4];
        protected EapCodes eapCode
        {
            get { return (EapCodes)headerBytes[0]; }
            set { headerBytes[0] = (byte)value; }
        }
        protected byte Identifier
        {
            get { return headerBytes[1]; }
            set { headerBytes[1] = value; }
        }
        protected UInt16 DataLength
        {
            // Big-endian: byte 2 is the high byte and byte 3 the low byte.
            get { return (UInt16)((headerBytes[2] << 8) | (headerBytes[3])); }
            set
            {
                headerBytes[2] = (byte)((value >> 8) & 0x00FF);
                headerBytes[3] = (byte)(value & 0x00FF);
            }
        }
    }
    public class EapRequestMd5AuthFrame : EapFrame
    {
        /// <summary>
        /// A new generator is created on each call; the data is bytesToSend plus 2 leading bytes.
        /// </summary>
        public void SetupFrame(byte eapId, int bytesToSend)
        {
            RandomNumberGenerator r = RandomNumberGenerator.Create();
            eapCode = EapCodes.Request;
            Identifier = eapId;
            DataBytes = new byte[bytesToSend + 2];
            r.GetBytes(DataBytes);
            // The random fill is overwritten in the first two bytes with type 4 and the challenge
            // size, e.g. bytesToSend 16 gives 18 data bytes, byte 1 = 16 and header length 22.
            DataBytes[0] = 4;
            DataBytes[1] = (byte)(DataBytes.Length - 2);
        }
        public UInt16 FrameLengthAccordingToFrame
        {
            get { return DataLength; }
        }
        /// <summary>
        /// Output is header, data, then the ASCII bytes of a fixed string; those trailing bytes are
        /// not counted in the header length.
        /// </summary>
        public byte[] FrameBytes
        {
            get
            {
                string hashExtra = "fruitBalls";
                byte[] hashBytes = System.Text.Encoding.ASCII.GetBytes(hashExtra);
                byte[] FrameBytes = new byte[headerBytes.Length + DataBytes.Length + hashBytes.Length];
                headerBytes.CopyTo(FrameBytes, 0);
                DataBytes.CopyTo(FrameBytes, headerBytes.Length);
                hashBytes.CopyTo(FrameBytes, FrameBytes.Length - hashBytes.Length);
                return FrameBytes;
            }
            // The first 4 input bytes become the header and the rest the data; assigning DataBytes
            // then overwrites the length copied from the input with the real data length plus 4.
            // Input shorter than 4 bytes throws IndexOutOfRangeException.
            set
            {
                int i = 0;
                for (i = 0; i < headerBytes.Length; i++)
                {
                    headerBytes[i] = value[i];
                }
                DataBytes = new byte[value.Length - i];
                int dataPointer = 0;
                while (i < value.Length)
                {
                    DataBytes[dataPointer] = value[i];
                    i++;
                    dataPointer++;
                }
            }
        }
        public byte[] HashResult
        {
            get
            {
                // Accepted only for a Response code whose data starts with type 4 and size 16;
                // every byte after those two is returned, including any bytes past the 16.
                if (eapCode == EapCodes.Response && DataBytes[0] == 4 && DataBytes[1] == 16)
                {
                    byte[] retVal = new byte[DataBytes.Length - 2];
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        retVal[i] = DataBytes[i + 2];
                    }
                    return retVal;
                }
                else
                    throw new Exception("Invalid EAP frame");
            }
        }

        public byte[] GetMD5(byte[] secret)
        {
            byte[] BytesToHash = GetBytesToHash(secret);
            MD5CryptoServiceProvider MD5Hasher = new MD5CryptoServiceProvider();
            return MD5Hasher.ComputeHash(BytesToHash);
        }
        /// <summary>
        /// Layout is identifier, secret, then the challenge without its 2 leading bytes, e.g. an
        /// 8-byte secret and 18 data bytes give 1 + 8 + 16 = 25 bytes.
        /// </summary>
        public byte[] GetBytesToHash(byte[] secret)
        {
            byte[] BytesToHash = new byte[1 + secret.Length + DataBytes.Length - 2];
            BytesToHash[0] = Identifier;
            int index = 0;
            for (; index < secret.Length; index++)
            {
                BytesToHash[index + 1] = secret[index];
            }
            // index carries on from the end of the secret, so the challenge starts at position 1 +
            // secret.Length.
            for (int i = 2; i < DataBytes.Length; i++)
            {
                BytesToHash[index + 1] = DataBytes[i];
                index++;
            }
            return BytesToHash;
        }
    }
}
