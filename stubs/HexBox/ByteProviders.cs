// Stand-in for the outside Be.Windows.Forms.HexBox library (not served by NuGet). Written from
// the project's callers: the byte source interface a HexBox shows and edits, and a byte provider
// over an in-memory list.
using System;
using System.Collections.Generic;

namespace Be.Windows.Forms
{
	/// <summary>
	/// The bytes a HexBox shows and edits.
	/// </summary>
	public interface IByteProvider
	{
		/// <summary>Raised when Length has changed.</summary>
		event EventHandler LengthChanged;
		/// <summary>Raised when any byte has changed.</summary>
		event EventHandler Changed;

		long Length { get; }
		byte ReadByte(long index);
		void WriteByte(long index, byte value);
		void InsertBytes(long index, byte[] bs);
		void DeleteBytes(long index, long length);
		bool HasChanges();
		void ApplyChanges();
		bool SupportsWriteByte();
		bool SupportsInsertBytes();
		bool SupportsDeleteBytes();
	}

	/// <summary>
	/// Bytes held in memory, with full write, insert and delete support. HasChanges reports edits
	/// made since construction or the last ApplyChanges.
	/// </summary>
	public class DynamicByteProvider : IByteProvider
	{
		private readonly List<byte> bytes;
		private bool hasChanges;

		public DynamicByteProvider(byte[] data)
		{
			bytes = new List<byte>(data);
		}

		public event EventHandler LengthChanged;
		public event EventHandler Changed;

		public long Length
		{
			get { return bytes.Count; }
		}

		public byte ReadByte(long index)
		{
			return bytes[(int)index];
		}

		public void WriteByte(long index, byte value)
		{
			bytes[(int)index] = value;
			OnChanged();
		}

		public void InsertBytes(long index, byte[] bs)
		{
			bytes.InsertRange((int)index, bs);
			OnChanged();
			OnLengthChanged();
		}

		public void DeleteBytes(long index, long length)
		{
			int count = (int)Math.Min(length, bytes.Count - index);
			bytes.RemoveRange((int)index, count);
			OnChanged();
			OnLengthChanged();
		}

		public bool HasChanges()
		{
			return hasChanges;
		}

		public void ApplyChanges()
		{
			hasChanges = false;
		}

		public bool SupportsWriteByte()
		{
			return true;
		}

		public bool SupportsInsertBytes()
		{
			return true;
		}

		public bool SupportsDeleteBytes()
		{
			return true;
		}

		private void OnChanged()
		{
			hasChanges = true;
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		private void OnLengthChanged()
		{
			if (LengthChanged != null)
				LengthChanged(this, EventArgs.Empty);
		}
	}
}
