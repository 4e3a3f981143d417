using System.IO;
using System.Text;
using Utilities;
using Xunit;

namespace Utilites.Tests
{
    public class BinaryTests
    {
        [Fact]
        public void BigEndianWriterAndReaderUseNetworkOrder()
        {
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter w = new BigEndianBinaryWriter(ms);
            w.Write((ushort)0x1234);
            w.Write(0x89ABCDEFu);
            w.Write(0x0102030405060708UL);
            w.Write(1.5f);
            new IpAddress("192.168.1.2").Pack(w);
            w.Flush();
            Assert.Equal(new byte[] { 0x12, 0x34, 0x89, 0xAB, 0xCD, 0xEF, 1, 2, 3, 4, 5, 6, 7, 8, 0x3F, 0xC0, 0, 0, 192, 168, 1, 2 }, ms.ToArray());

            BigEndianBinaryReader r = new BigEndianBinaryReader(new MemoryStream(ms.ToArray()));
            Assert.Equal(0x1234, r.ReadUInt16());
            Assert.Equal(0x89ABCDEFu, r.ReadUInt32());
            Assert.Equal(0x0102030405060708UL, r.ReadUInt64());
            Assert.Equal(1.5f, r.ReadSingle());
            Assert.Equal(new IpAddress("192.168.1.2"), new IpAddress(r));
        }

        [Fact]
        public void Crc32GivesStandardCheckValue()
        {
            CRC32 crc = new CRC32(CRC32.MagicIxnedexCrcPoly);
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xCBF43926u, crc.ComputeHashAsInt(data, 0, data.Length));
            Assert.Equal(new byte[] { 0xCB, 0xF4, 0x39, 0x26 }, crc.ComputeHash(new MemoryStream(data)));
        }

        [Fact]
        public void TkfHeaderLoadCrcChecksOnRead()
        {
            byte[] payload = Encoding.ASCII.GetBytes("firmware image bytes");
            TkfHeader header = new TkfHeader { id = ChipLoadIds.Tk3721, version = 0x0102 };
            string file = Path.Combine(Path.GetTempPath(), "u026core-" + System.Guid.NewGuid() + ".tkf");
            File.WriteAllBytes(file, header.CreateLoad(payload, false));
            try
            {
                TkfHeader read = new TkfHeader(new FileInfo(file));
                Assert.Equal((uint)payload.Length, read.size);
                Assert.Equal(read.crc32, read.calculatedCrc);
                Assert.EndsWith("PASS", read.ToString());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ClassPrinterUsesTheParameterlessToStringOfAFieldsClass()
        {
            // TkfHeader declares ToString() and ToString(string).
            TkfHeader header = new TkfHeader { id = ChipLoadIds.Tk3721, version = 0x0102 };
            Assert.Contains("Version: 0x0102", ClassPrinter.WriteObject(new[] { header }));
        }

        [Fact]
        public void LaunchedProgramOutputBeyondPipeBufferIsReturned()
        {
            string output = ProgramLauncher.LaunchApplication("/bin/sh", "-c \"yes | head -c 200000\"", false, null, 10);
            Assert.Equal(200000, output.Length);
        }
    }
}
