using System.IO;
using System.Text;
using Ixnedex.Utils.Internal;
using Xunit;

namespace Ixnedex.Utils.Internal.Tests
{
    public class TkfHeaderTests
    {
        [Fact]
        public void OnuHeaderIsReadBigEndian()
        {
            byte[] bytes =
            {
                0x37, 0x13,             // ProductID 0x3713 (an ONU chip: not an OLT code read either way)
                0x01, 0x23,             // Version R123
                0xDE, 0xAD, 0xBE, 0xEF, // CRC32
                0x00, 0x01, 0x00, 0x00, // Length 65536
                0x02,                   // load type App
                0x01,                   // flags Compressed
                0x07,                   // load info OnuSpi_4Mb
                0x00,                   // reserved
            };

            TkfHeader header = TkfHeader.Create(bytes);

            Assert.Equal(0x3713, header.ProductID);
            Assert.Equal("R123", header.VersionString);
            Assert.Equal(0xDEADBEEFu, header.Crc32);
            Assert.Equal(65536u, header.Length);
            Assert.Equal(TkfLoadType.App, header.LoadType);
            Assert.True(header.Compressed);
            Assert.False(header.IgnoreLoadInfo);
            Assert.Equal(TkfLoadInfo.OnuSpi_4Mb, header.LoadInfo);
        }

        [Fact]
        public void OltHeaderIsReadLittleEndianAndPackedBackTheSameWay()
        {
            byte[] bytes = { 0x21, 0x37, 0x45, 0x01, 0x04, 0x03, 0x02, 0x01, 0x10, 0x00, 0x00, 0x00, 0x01, 0x02, 0x03, 0x00 };

            TkfHeader header = TkfHeader.Create(bytes);

            Assert.Equal(0x3721, header.ProductID);
            Assert.Equal(0x0145, header.Version);
            Assert.Equal(0x01020304u, header.Crc32);
            Assert.Equal(16u, header.Length);
            Assert.Equal(TkfLoadType.Boot, header.LoadType);
            Assert.True(header.IgnoreLoadInfo);
            Assert.Equal(TkfLoadInfo.OltSt16_32Mb, header.LoadInfo);

            MemoryStream packed = new MemoryStream();
            header.PackAutoEndian(packed);
            Assert.Equal(bytes, packed.ToArray());
        }

        [Fact]
        public void VersionTextUsesRForALeadingZero()
        {
            Assert.Equal("R0A1", TkfHeader.VersionToString(0x00A1));
            Assert.Equal("1234", TkfHeader.VersionToString(0x1234));
            Assert.Equal(0x00A1, TkfHeader.VersionFromString("R0A1"));
        }
    }

    public class Nrv2DecompressTests
    {
        // Control bits are taken MSB first from a control byte read whenever the bit buffer is
        // empty; data bytes follow at the point the decoder consumes them.
        //   0xDC = 1 1 0 1 1 1 0 0 : literal 'A', literal 'B', end of literals,
        //          offset code bits 1 + stop 1 (code 3, then data byte 0x01 -> distance 2),
        //          length bits 1 0 (2 -> 3 bytes copied: "ABA"),
        //          next round: no literal.
        //   5 x 0x00 + 0x09: end marker code 0x1000002 (24 offset bits 0..0 1 0, each followed by a
        //          continue bit 0, the last by a stop bit 1), then data byte 0xFF.
        static readonly byte[] AbababaStream = { 0xDC, 0x41, 0x42, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x09, 0xFF };

        [Fact]
        public void DecompressesLiteralsAndABackReference()
        {
            MemoryStream output = new MemoryStream();

            int length = Nrv2Decompress.Decompress(new MemoryStream(AbababaStream), output);

            Assert.Equal(5, length);
            Assert.Equal("ABABA", Encoding.ASCII.GetString(output.ToArray()));
        }

        [Fact]
        public void TruncatedStreamThrowsAndWritesNothing()
        {
            byte[] truncated = new byte[AbababaStream.Length - 1];
            System.Array.Copy(AbababaStream, truncated, truncated.Length);
            MemoryStream output = new MemoryStream();

            Assert.Throws<EndOfStreamException>(() => Nrv2Decompress.Decompress(new MemoryStream(truncated), output));
            Assert.Equal(0, output.Length);
        }

        [Fact]
        public void BackReferenceBeforeTheStartThrows()
        {
            // 0x5C = 0 1 0 1 1 1 0 0: no literal, offset code 3 with data byte 0x00 -> distance 1,
            // but nothing has been written yet.
            byte[] bad = { 0x5C, 0x00 };

            Assert.Throws<InvalidDataException>(() => Nrv2Decompress.Decompress(new MemoryStream(bad), new MemoryStream()));
        }
    }

    public class ProductIdTests
    {
        [Fact]
        public void CodesMapToChipFlagsAndPortCounts()
        {
            Assert.Equal(OltProductIDs.TK4730, ProductIDs.ToOltProductID(0x4730));
            Assert.True(((ushort)0x4730).Is(OltProductIDs.TenGig));
            Assert.False(ProductIDs.Is(0x4730, OltProductIDs.OneGig));
            Assert.Equal(OnuProductIDs.None, ProductIDs.ToOnuProductID(0x9999));
            Assert.True(ProductIDs.Is(0x4D13, OnuProductIDs.ExternalSwitch));
            Assert.Equal(2, ProductIDs.GetNumEponPorts(0x3723));
            Assert.Equal(1, ProductIDs.GetNumNniPorts(0x3721));
        }
    }

    public class NetworkMapTests
    {
        [Fact]
        public void OnuReachesItsOltAndSignalsReset()
        {
            NetworkMapOlt olt = new NetworkMapOlt();
            NetworkMapEpon epon = new NetworkMapEpon(olt);
            olt.Epons.Add(epon);
            NetworkMapOnu onu = new NetworkMapOnu(epon);
            epon.Onus.Add(onu);
            int resets = 0;
            onu.ResetRequested += (s, e) => resets++;

            onu.SignalResetRequested();

            Assert.Same(olt, onu.GetRootOlt());
            Assert.Equal(1, resets);
        }
    }
}
