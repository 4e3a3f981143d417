/*
 * Models the Head kind of LORRETOR file structure: after the base fields come three fixed fields,
 * File and NotFile as 32-bit unsigned values and Crc as a 16-bit one. Pack, GetSpecificByteLength
 * and UnpackClassifiedFields walk the fields in the same order, File, NotFile, Crc, so the written
 * layout and the computed length agree. The property setters raise PropertyChanged only when a
 * value actually changes. The descriptor classes expose each field to the message framework by
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class LorretorFileHead : LorretorFileBase, IEquatable<LorretorFileHead>
	{
		private uint file;

		private uint notFile;

		private ushort crc;

		public LorretorFileHead()
		{
			file = 0u;
			notFile = 0u;
			crc = 0;
			// Goes through base.FileOp because the FileOp override below accepts Head without
			// storing it.
			base.FileOp = LorretorFileOp.Head;
		}

		public LorretorFileHead(uint file, uint notFile, ushort crc)
			: this()
		{
			// Set through the properties; the defaults are zero, so a zero argument raises no
			// PropertyChanged.
			File = file;
			NotFile = notFile;
			Crc = crc;
		}

		public uint File
		{
			get
			{
				return file;
			}
			set
			{
				if (value == File)
				{
					return;
				}
				file = value;
				OnPropertyChanged(new PropertyChangedEventArgs("File"));
			}
		}

		public uint NotFile
		{
			get
			{
				return notFile;
			}
			set
			{
				if (value == NotFile)
				{
					return;
				}
				notFile = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NotFile"));
			}
		}

		public ushort Crc
		{
			get
			{
				return crc;
			}
			set
			{
				if (value == Crc)
				{
					return;
				}
				crc = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Crc"));
			}
		}

		public override LorretorFileOp FileOp
		{
			get
			{
				return base.FileOp;
			}
			set
			{
				// Only Head is accepted and it is not stored; any other value throws a
				// MessageFrameworkOperationException.
				if (value != LorretorFileOp.Head)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Head");
				}
			}
		}

		public bool Equals(LorretorFileHead other)
		{
			if ((object)other == null)
			{
				return false;
			}
			// Equal only when the base fields match and File, NotFile and Crc are each equal,
			// checked in that order.
			if (base.Equals(other))
			{
				uint num = File;
				if (num.Equals(other.File))
				{
					if (NotFile.Equals(other.NotFile))
					{
						return Crc.Equals(other.Crc);
					}
					return false;
				}
				return false;
			}
			return false;
		}

		public override bool Equals(LorretorFileBase other)
		{
			return other != null && typeof(LorretorFileHead).IsAssignableFrom(other.GetType()) && this.Equals((LorretorFileHead)(object)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// BinaryWriter writes each value little-endian: 4 bytes for File, 4 for NotFile, then
			// 2 for Crc.
			writer.Write(File);
			writer.Write(NotFile);
			writer.Write(Crc);
		}

		public LorretorFileHead CloneSpecific()
		{
			LorretorFileHead lorretorFileHead = new LorretorFileHead();
			lorretorFileHead.File = File;
			lorretorFileHead.NotFile = NotFile;
			lorretorFileHead.Crc = Crc;
			return lorretorFileHead;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			// 4 bytes for File plus 4 for NotFile plus 2 for Crc gives 10, the count Pack writes
			// after the base fields.
			num += 4;
			num += 4;
			return num + 2;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Each field is read in its own try so that a short stream reports the first field
			// that could not be read. For example, with 6 bytes left, File reads 4, NotFile then
			// fails on the remaining 2, and File keeps the value already assigned.
			try
			{
				File = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("File");
			}
			try
			{
				NotFile = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NotFile");
			}
			try
			{
				Crc = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Crc");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class LorretorFileHeadDescriptor : StructureDescriptor<LorretorFileHead>
	{
		public LorretorFileHeadDescriptor()
			: base("LorretorFileHead", "LORRETOR File Head", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Lists the fields in the same order in which Pack writes them.
			IFieldDescriptor[] obj = new IFieldDescriptor[3];
			obj[0] = new LorretorFileHead_FileFieldDescriptor();
			obj[1] = new LorretorFileHead_NotFileFieldDescriptor();
			obj[2] = new LorretorFileHead_CrcFieldDescriptor();
			return obj;
		}
	}

	internal class LorretorFileHead_FileFieldDescriptor : FieldDescriptor<uint, LorretorFileHead>
	{
		public LorretorFileHead_FileFieldDescriptor()
			: base("File", "File", "")
		{
		}

		public override uint GetValue(LorretorFileHead parent)
		{
			return parent.File;
		}

		public override void SetValue(LorretorFileHead parent, uint value)
		{
			parent.File = value;
		}
	}

	internal class LorretorFileHead_NotFileFieldDescriptor : FieldDescriptor<uint, LorretorFileHead>
	{
		public LorretorFileHead_NotFileFieldDescriptor()
			: base("NotFile", "Not File", "")
		{
		}

		public override uint GetValue(LorretorFileHead parent)
		{
			return parent.NotFile;
		}

		public override void SetValue(LorretorFileHead parent, uint value)
		{
			parent.NotFile = value;
		}
	}

	internal class LorretorFileHead_CrcFieldDescriptor : FieldDescriptor<ushort, LorretorFileHead>
	{
		public LorretorFileHead_CrcFieldDescriptor()
			: base("Crc", "Crc", "")
		{
		}

		public override ushort GetValue(LorretorFileHead parent)
		{
			return parent.Crc;
		}

		public override void SetValue(LorretorFileHead parent, ushort value)
		{
			parent.Crc = value;
		}
	}
}
