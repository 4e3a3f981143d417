/*
 * Runs an MD5 challenge handshake with a link. SendRequest builds a Request frame holding 16
 * random bytes, and while doing so it stores the expected MD5 digest for that link's MAC in a
 * static table. Authenticate later parses the link's Response, checks each header field against
 * that table and the fixed ID, and sends back Success or Fail. SendRequest must therefore run
 * first for a link, or Authenticate finds no digest and returns false without replying. Frames are
 * written and read big-endian.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PcHostGui.Templates.Link_Templates;
using Utilities;

namespace PcHostGui
{

    public class Eap
    {

        /// <summary>
        /// The first byte of each frame. Authenticate accepts only Response, and generated frames
        /// carry Request, Success or Fail.
        /// </summary>
        public enum FrameTypes : byte
        {

            Request = 1,
            Response = 2,
            Success = 3,
            Fail = 4,

        }

        /// <summary>
        /// The type byte after the four-byte header; only Md5 is written or accepted here.
        /// </summary>
        public enum DataTypes : byte
        {

            Id = 1,
            Md5 = 4,

        }

        /// <summary>
        /// Shared by all links and keyed by MAC. Each new Request replaces that MAC's entry, and
        /// nothing here removes one.
        /// </summary>
        private static Dictionary<MacAddress, List<byte>> _linkToDigest = new Dictionary<MacAddress, List<byte>>();

        /// <summary>
        /// Our name to send to the ONT
        /// </summary>
        public const string TX_NAME = "PCHOST";

        /// <summary>
        /// Random data length in bytes
        /// </summary>
        public const int RAND_DATA_LENGTH = 16;

        /// <summary>
        /// Generating the frame also records the digest the reply must carry, so this must run
        /// before Authenticate for the same link.
        /// </summary>
        public static void SendRequest(LinkTemplate pLink)
        {

            byte[] eapFrame = GenerateEapFrame(pLink, FrameTypes.Request);
            pLink.Comm.SendEapFrame(pLink.Mac, eapFrame);

        }

        /// <summary>
        /// Verifies that this is a valid EAP frame AND authenticates the link. If this function
        /// is called, we assume the ONT reqested this
        /// </summary>
        public static bool Authenticate(LinkTemplate pLink, byte[] pEapFrame)
        {

            if (pLink == null || pEapFrame == null)
            {
                GuiDebug.WriteLine("Bad EAP frame or link! One or the other was null!");
                return false;
            }

            // Six bytes cover code, ID, two-byte length, type and hash size; a shorter frame would
            // leave the header reads below without data.
            if (pEapFrame.Length < 6)
            {
                GuiDebug.WriteLine("Bad EAP frame length {0}, should be >= 6!", pEapFrame.Length);
                return false;
            }

            // A missing entry means no Request was generated for this MAC. This and the other
            // header failures return without sending any reply.
            List<byte> digest = GetDigestForLink(pLink);
            if (digest == null)
            {

                GuiDebug.WriteLine("Bad EAP frame encountered, no MD5 created for link {0}!", pLink.Mac);
                return false;

            }

            MemoryStream stream = new MemoryStream(pEapFrame);
            BinaryReader reader = new BigEndianBinaryReader(stream);

            FrameTypes frameCode = (FrameTypes)reader.ReadByte();
            if (frameCode != FrameTypes.Response)
            {
                GuiDebug.WriteLine("Bad EAP code {0}, expected {1}!", frameCode, FrameTypes.Response);
                return false;
            }

            byte id = reader.ReadByte();
            byte expectedId = GetIdForLink(pLink);
            if (id != expectedId)
            {

                GuiDebug.WriteLine("Bad EAP ID {0}, expected {1}!", id, expectedId);
                return false;

            }

            // The length field counts the whole frame, header included, so it must equal the array
            // length; a frame with extra trailing bytes fails here.
            ushort length = reader.ReadUInt16();
            if (length != pEapFrame.Length)
            {

                GuiDebug.WriteLine("Bad EAP header length {0}, expected {1}!", length, pEapFrame.Length);
                return false;

            }

            DataTypes computeMd5 = (DataTypes)reader.ReadByte();
            if (computeMd5 != DataTypes.Md5)
            {

                GuiDebug.WriteLine("Bad EAP type {0}, expected {1}!", computeMd5, DataTypes.Md5);
                return false;

            }

            // The stored digest is an MD5 hash, so only a size byte of 16 passes.
            byte hashSize = reader.ReadByte();
            if (hashSize != digest.Count)
            {

                GuiDebug.WriteLine("Bad EAP length {0}, expected {1}!", hashSize, digest.Count);
                return false;

            }

            // ReadBytes returns fewer bytes when the frame ends early, which this check catches.
            // Bytes after the hash are never read.
            byte[] md5Data = reader.ReadBytes(hashSize);
            if (md5Data.Length != hashSize)
            {

                GuiDebug.WriteLine("Bad EAP value data {0} bytes, expected {1}!", md5Data.Length, hashSize);
                return false;

            }

            // Compares byte by byte and stops at the first mismatch.
            bool authenticated = true;
            for (int i = 0; i < digest.Count; ++i)
            {

                if (md5Data[i] != digest[i])
                {

                    GuiDebug.WriteLine("Bad EAP MD5, doesn't match!");
                    authenticated = false;
                    break;

                }
            }

            // Only frames that passed every header check get a reply, Success or Fail depending on
            // the hash comparison.
            pLink.Comm.SendEapFrame(pLink.Mac, GenerateEapFrame(pLink, authenticated ? FrameTypes.Success : FrameTypes.Fail));

            return authenticated;

        }

        /// <summary>
        /// The layout is code, ID, big-endian 16-bit total length, then the body. The body is built
        /// in its own stream so its size is known before the length field is written.
        /// </summary>
        private static byte[] GenerateEapFrame(LinkTemplate pLink, FrameTypes pType)
        {

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BigEndianBinaryWriter(stream);

            writer.Write((byte)pType);
            writer.Write(GetIdForLink(pLink));

            MemoryStream md5Stream = new MemoryStream();
            BinaryWriter md5Writer = new BigEndianBinaryWriter(md5Stream);

            // Only a Request carries the type, size and random challenge; Success and Fail bodies
            // hold just the name.
            if (pType == FrameTypes.Request)
            {

                md5Writer.Write((byte)DataTypes.Md5);

                byte[] randoms = GetRandData();

                md5Writer.Write((byte)randoms.Length);
                md5Writer.Write(randoms);

                // Stores the expected response for this challenge, replacing any earlier one for
                // the MAC.
                GenerateDigest(pLink, randoms);

            }

            md5Writer.Write(Encoding.ASCII.GetBytes(TX_NAME));

            // The stream holds two bytes at this point, and the 2 adds the length field itself.
            // Example: a Request body of 1 + 1 + 16 + 6 name bytes = 24 gives 24 + 2 + 2 = 28; a
            // Success body of 6 gives 10.
            writer.Write((ushort)(md5Stream.Length + stream.Length + 2));
            writer.Write(md5Stream.ToArray());

            return stream.ToArray();

        }

        /// <summary>
        /// Every frame and digest uses ID 1 whatever the link, so Authenticate expects 1 too.
        /// </summary>
        private static byte GetIdForLink(LinkTemplate pLink)
        {

            return 1;

        }

        private static byte[] GetRandData()
        {

            byte[] randData = new byte[RAND_DATA_LENGTH];
            // The challenge bytes come from a cryptographic random generator, so each Request
            // yields a different digest.
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {

                rng.GetBytes(randData);

            }

            return randData;
        }

        /// <summary>
        /// Goes through the DB and finds the associated password. Once the password is found,
        /// this concatenates the Id, password, and the generated random data. It then performs an
        /// MD5 on the concatenated data. The MD5 output must be 16 bytes, so that's why we have
        /// 16 bytes of random data. It's random for a reason. :)
        /// </summary>
        private static void GenerateDigest(LinkTemplate pLink, byte[] pData)
        {

            byte id = GetIdForLink(pLink);
            string password = Settings.Current.AuthDb[pLink.Mac];
            byte[] passwordBytes = Encoding.ASCII.GetBytes(password);

            // The input is ID, ASCII password, then challenge. A three-character password gives 1
            // + 3 + 16 = 20 bytes, hashed to a 16-byte digest.
            byte[] concatenated = new byte[1 + password.Length + pData.Length];

            concatenated[0] = id;
            Array.Copy(passwordBytes, 0, concatenated, 1, passwordBytes.Length);
            Array.Copy(pData, 0, concatenated, 1 + passwordBytes.Length, pData.Length);

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] digest = md5.ComputeHash(concatenated);
            _linkToDigest[pLink.Mac] = new List<byte>(digest);

        }

        /// <summary>
        /// Returns null when no Request has been generated for the MAC, which Authenticate treats
        /// as failure.
        /// </summary>
        private static List<byte> GetDigestForLink(LinkTemplate pLink)
        {

            List<byte> digest;
            if (_linkToDigest.TryGetValue(pLink.Mac, out digest))
            {
                return digest;
            }

            return null;

        }

    }

}
