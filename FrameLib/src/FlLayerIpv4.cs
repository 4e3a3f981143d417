namespace FrameLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Utilities;
    using System.Drawing.Design;

    public class FlLayerIpv4 : FlLayer
    {
        public FlIpv4Vhl Vhl { get; set; }
        public FlIpv4Tos Tos { get; set; }
        public UInt16 TotalLength { get; set; }
        public UInt16 Id { get; set; }
        public FlIpv4Fragment Fragment { get; set; }
        public byte TimeToLive { get; set; }
        public IpProtocol Protocol { get; set; }
        public UInt16 Checksum { get; set; }
        public IpAddress Source { get; set; }
        public IpAddress Dest { get; set; }

        [Editor(typeof(CustomUiTypeEditor), typeof(UITypeEditor))]
        public List<FlLayerIpv4OptionsBase> Options { get; private set;}

        public FlLayerIpv4()
        {
            this.Options = new List<FlLayerIpv4OptionsBase>();
            this.Vhl = new FlIpv4Vhl();
            this.Tos = new FlIpv4Tos();
            this.Fragment = new FlIpv4Fragment();
            this.Source = new IpAddress();
            this.Dest = new IpAddress();
            // A default TTL of 1 keeps the packet on the local link.
            this.TimeToLive = 1;
        }

        public override void Pack(BinaryWriter b)
        {
            this.Vhl.Pack(b);
            this.Tos.Pack(b);
            b.Write(this.TotalLength);
            b.Write(this.Id);
            this.Fragment.Pack(b);
            b.Write(this.TimeToLive);
            b.Write((byte)this.Protocol);
            b.Write(this.Checksum);
            this.Source.Pack(b);
            this.Dest.Pack(b);

            foreach (FlLayerIpv4OptionsBase opt in this.Options)
            {
                opt.Pack(b);
            }
        }

        public override void Unpack(BinaryReader b)
        {
            this.Options.Clear();
            this.Vhl.Unpack(b);
            this.Tos.Unpack(b);
            this.TotalLength = b.ReadUInt16();
            this.Id = b.ReadUInt16();
            this.Fragment.Unpack(b);
            this.TimeToLive = b.ReadByte();
            this.Protocol = (IpProtocol)b.ReadByte();
            this.Checksum = b.ReadUInt16();
            this.Source.Unpack(b);
            this.Dest.Unpack(b);

            // Header length counts 32-bit words; anything past the 20-byte base is options.
            int optionalBytesLeft = (this.Vhl.HeaderLength * 4) - 20;

            while (optionalBytesLeft > 0)
            {
                FlLayerIpv4OptionsBase parsedOption = FlLayerIpv4OptionsBase.UnpackOpt(b, optionalBytesLeft);
                this.Options.Add(parsedOption);
                int optionLength = parsedOption.GetLength();
                // A zero or negative length would never consume any bytes, so parsing stops here.
                if (optionLength <= 0)
                {
                    break;
                }
                optionalBytesLeft -= optionLength;
            }
        }

        /// <summary>
        /// Fill automatic fields that are dynamically dependent.
        /// </summary>
        public void FillDynamicFields(params FlLayer[] payload)
        {
            // Padding options are added first because both the header length and the total length
            // depend on the final option bytes.
            this.FixOptionsAndHeader();
            this.FixTotalLength(payload);
            this.Checksum = this.GenerateChecksum();
        }

        private void FixOptionsAndHeader()
        {
            int optionsLength = 20;

            foreach (FlLayerIpv4OptionsBase opt in this.Options)
            {
                optionsLength += opt.GetLength();
            }

            // Pads to a 32-bit boundary with NOPs and one end-of-list as the last byte, for
            // example 20 + 4 + 1 = 25 gets two NOPs and one EOL to reach 28.
            while (optionsLength % 4 != 0)
            {
                if (optionsLength % 4 == 3)
                {
                    this.Options.Insert(this.Options.Count, new FlLayerIpv4OptionEol());
                }
                else
                {
                    this.Options.Insert(this.Options.Count, new FlLayerIpv4OptionNop());
                }
                optionsLength++;
            }

            this.Vhl.HeaderLength = (byte)(optionsLength / 4);
        }

        private void FixTotalLength(FlLayer[] payload)
        {
            // Header length first, then the length of each payload layer; the sum wraps past
            // 65535.
            this.TotalLength = (UInt16)this.GetLength();
            foreach (FlLayer l in payload)
            {
                this.TotalLength += (UInt16)l.GetLength();
            }
        }

        public UInt16 GenerateChecksum()
        {
            UInt16 oldChecksum = this.Checksum;
            // The checksum field must be zero while the header is packed; the old value is put
            // back afterwards, so the caller must store the result.
            this.Checksum = 0;

            MemoryStream bytes = new MemoryStream();
            BigEndianBinaryWriter pWriter = new BigEndianBinaryWriter(bytes);
            this.Pack(pWriter);
            pWriter.Close();
            UInt16 newChecksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(bytes.ToArray());

            this.Checksum = oldChecksum;

            return newChecksum;
        }
    }
}
