/*
 * Holds a three-byte OUI as a bounded byte list with both bounds set to 3. Pack writes the bytes
 * in order. Unpack overwrites the existing entries in place, reading one byte per entry already
 * held, so the list is never cleared or resized while reading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class Oui : PackableNotifyBase, ICustomType, IEquatable<Oui>
	{
		private BoundedList<Byte> u8;
		public Oui()
		{
			u8 = new BoundedList<Byte>(3, 3);
		}
		public Oui(IList<Byte> u8)
			: this()
		{
			U8.SetEntries(u8);
		}
		public BoundedList<Byte> U8
		{
			get { return u8; }
			set
			{
				if (value == U8)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != u8.MinimumEntries || value.MaximumEntries != u8.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				u8 = value;
				OnPropertyChanged(new PropertyChangedEventArgs("U8"));
			}
		}
		public bool Equals(Oui other)
		{
			if (other == null)
				return false;
			return U8.EntriesEqual(other.U8);
		}
		public override void Pack(BinaryWriter writer)
		{
			for(int j = 0; j < U8.Count; j++)
				writer.Write(U8[j]);
		}
		public Oui Clone()
		{
			Oui addr = new Oui();
			addr.U8 = U8.Clone();
			return addr;
		}
		public int GetByteLength()
		{
			int length = 0;
			// Fixed at 3 whatever the list holds, matching the 3/3 bounds.
			length += 3;
			return length;
		}
		public override void Unpack(BinaryReader reader)
		{
			// A short stream makes ReadByte throw, which is reported as a failure of field U8.
			try{ for(int j = 0; j < U8.Count; j++) U8[j] = reader.ReadByte(); }
			catch (Exception){ throw new MessageUnpackException("U8"); }
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
