using System.ComponentModel;
using Utilities;

namespace FrameLib
{
    //http://www.worldpacketdecodes.com/Protocols/PPPoE.htm
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerPppoeSession : FlLayer
    {
        #region Constructors

        public FlLayerPppoeSession()
        {
            Code = FlPppoeCode.Session;
            Vat = new FlPppoeVat();
        }

        public FlLayerPppoeSession(System.IO.BinaryReader b) : this()
        {
            Unpack(b);
        }

        #endregion Constructors

        #region properties

        public FlPppoeVat Vat { get; set; }

        public FlPppoeCode Code { get; set; }

        public ushort SessionId { get; set; }

        public ushort Length { get; set; }

        public FlPppProtocol Protocol { get; set; }

        #endregion properties

        #region functions

        /// <summary>
        /// Writes the 8-byte header: the version/type byte, code, session id, length, then the
        /// 2-byte PPP protocol.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter b)
        {
            Vat.Pack(b);
            b.Write((byte)Code);
            b.Write(SessionId);
            b.Write(Length);
            b.Write((ushort)Protocol);
        }

        public override void Unpack(System.IO.BinaryReader b)
        {
            Vat.Unpack(b);
            Code = (FlPppoeCode)b.ReadByte();
            SessionId = b.ReadUInt16();
            Length = b.ReadUInt16();
            Protocol = (FlPppProtocol)b.ReadUInt16();
        }

        public void FillDynamicFields(params FlLayer[] payload)
        {
            // Starts at 2 because the PPP protocol field counts as part of the PPPoE payload; for
            // example, one 20-byte payload layer gives 22.
            Length = 2;
            //Sum all the payload data
            foreach (FlLayer layer in payload)
            {
                // The ushort cast wraps silently if the sum of the payloads passes 65535.
                Length += (ushort)layer.GetLength();
            }
        }

        #endregion functions
    }
}
