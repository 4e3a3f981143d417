/*
 * Holds a load header and converts it to and from bytes, using one fixed field order in Unpack and
 * Pack. The file constructor reads a whole file, picks the byte order from its first byte, unpacks
 * the header and computes a CRC for comparison. CreateLoad prefixes a data buffer with this
 * header, setting the CRC and length from that buffer. ToString lists the fields and whether the
 * stored and calculated CRCs agree.
 */
using System;
using System.IO;

namespace Utilities
{
	public class TkfHeader
	{
		public ChipLoadIds id;
		public UInt16 version;
		public UInt32 crc32;
		public UInt32 size;
		public LoadType type;
		public LoadFlags flags;
		public LoadInfo loadInfo;
		public byte reserved;

		public UInt32 calculatedCrc;

		public TkfHeader()
		{ }

		public TkfHeader(FileInfo fi)
		{
			FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);
			byte[] b = new byte[fs.Length];
			fs.Read(b, 0, b.Length);
			fs.Close();

			MemoryStream ms = new MemoryStream(b);
			BinaryReader br = new BigEndianBinaryReader(ms);

			// Only the first byte decides the byte order. The listed values keep the big-endian
			// reader; any other value switches to little-endian.
			byte id = br.ReadByte();
			switch (id)
			{
				case 0x37:
				case 0x4d:
				case 0x43:
				case 0x6d:
					break;

				default:
					// This is a little-endian file
					br = new BinaryReader(ms);
					break;
			}
			// Rewinds so that Unpack reads the id starting from the first byte again.
			ms.Position = 0;

			Unpack(br);

			// Calculate the CRC of the data following the header
			CRC32 crcCalculator = new CRC32(CRC32.MagicIxnedexCrcPoly);
			calculatedCrc = crcCalculator.ComputeHashAsInt(ms);
		}

		public bool IgnoreLoadInfo
		{
			get
			{
				return (flags & LoadFlags.IgnoreLoadInfo) != 0;
			}

			set
			{
				if (value)
				{
					flags |= LoadFlags.IgnoreLoadInfo;
				}
				else
				{
					flags &= ~LoadFlags.IgnoreLoadInfo;
				}
			}
		}

		public bool Compressed
		{
			get
			{
				return (flags & LoadFlags.Compressed) != 0;
			}

			set
			{
				if (value)
				{
					flags |= LoadFlags.Compressed;
				}
				else
				{
					flags &= ~LoadFlags.Compressed;
				}
			}
		}

		/// <summary>
		/// Reads 16 bytes: 16-bit id and version, 32-bit crc32 and size, then four single bytes.
		/// Pack must write the same order.
		/// </summary>
		public void Unpack(BinaryReader b)
		{
			id = (ChipLoadIds)b.ReadUInt16();
			version = b.ReadUInt16();
			crc32 = b.ReadUInt32();
			size = b.ReadUInt32();
			type = (LoadType)b.ReadByte();
			flags = (LoadFlags)b.ReadByte();
			loadInfo = (LoadInfo)b.ReadByte();
			reserved = b.ReadByte();
		}

		public void Pack(BinaryWriter b)
		{
			b.Write((UInt16)id);
			b.Write(version);
			b.Write(crc32);
			b.Write(size);
			b.Write((byte)type);
			b.Write((byte)flags);
			b.Write((byte)loadInfo);
			b.Write(reserved);
		}

		/// <summary>
		/// Only crc32 and size are taken from inBytes; the other fields keep this instance's
		/// values. For example, 100 data bytes give a 116-byte result with size 0x64.
		/// </summary>
		public byte[] CreateLoad(byte[] inBytes, bool littleEndian)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw;
			if (littleEndian)
			{
				bw = new BinaryWriter(ms);
			}
			else
			{
				bw = new BigEndianBinaryWriter(ms);
			}

			CRC32 sum = new CRC32(CRC32.MagicIxnedexCrcPoly);

			// The header CRC only matters for data
			crc32 = sum.ComputeHashAsInt(new MemoryStream(inBytes));

			size = (UInt32)inBytes.Length;

			Pack(bw);
			bw.Write(inBytes);

			return ms.ToArray();
		}

		public override string ToString()
		{
			return ToString("\n");
		}

		/// <summary>
		/// calculatedCrc is set only by the file constructor, so any other header reports PASS only
		/// when crc32 is zero.
		/// </summary>
		public string ToString(string seperator)
		{
			return "ID: 0x" + ((UInt16)id).ToString("X4") + seperator +
					"Version: 0x" + version.ToString("X" + 4) + seperator +
					"CRC: 0x" + crc32.ToString("X" + 8) + seperator +
					"Size: 0x" + size.ToString("X" + 8) + seperator +
					"Type: " + type + seperator +
					"Flags: " + flags + seperator +
					"LoadInfo: " + loadInfo + seperator +
					"Reserved: 0x" + reserved.ToString("X2") + seperator +
					"Calculated CRC 0x" + calculatedCrc.ToString("X8") + " " + (calculatedCrc == crc32 ? "PASS" : "FAIL");

		}


	}
}
