using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoPacker;

namespace VelvaLin
{
	public class TkFixedList<T> : TkList<T>, ICloneable where T : new()
	{
		public object Clone()
		{
			// Clone builds a new list of the same size and lets the base class copy the elements
			// into it.
			return Clone<TkFixedList<T>>(new TkFixedList<T>(this._innerList.Count));
		}

		public override bool IsFixedLength
		{
			get { return true; }
		}

		public TkFixedList(int fixedSize)
			: base(GetInitializedList(fixedSize))
		{

		}

		public TkFixedList(IEnumerable<T> elements)
			: base(elements)
		{

		}

		/// <summary>
		/// Sets the values of this list by iterating through the range to provide items.
		/// </summary>
		/// <param name="items"></param>
		public void SetRange(IEnumerable<T> items)
		{
			SetRange(0, items);
		}

		/// <summary>
		/// Sets the values of this list through iterating throught eh range.
		/// Bounds check will prevent exceeding the size of this list.
		/// </summary>
		/// <param name="idx">Index to start inserting at</param>
		/// <param name="items">An enumerable item list, for example, an array.</param>
		public void SetRange(int idx, IEnumerable<T> items)
		{
			int index = idx;

			foreach (T item in items)
			{
				// Writing past the end is stopped only by the check after each write, so a start
				// index at or beyond Count fails through the indexer.
				this[index++] = item;

				if (index >= this.Count)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Sets the values from index zero to end of the parameter list.
		/// Bounds check will prevent exceeding the size of this list.
		/// </summary>
		/// <param name="items"></param>
		public void SetMany(params T[] items)
		{
			SetRange(items);
		}

		/// <summary>
		/// Sets the values from the given index.
		/// Bounds check will prevent exceeding the size of this list.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="items"></param>
		public void SetMany(int index, params T[] items)
		{
			SetRange(index, items);
		}

		private static IList<T> GetInitializedList(int size)
		{
			List<T> list = new List<T>(size);

			for (int i = 0; i < size; i++)
			{
				// Every slot is pre-built, so Unpack can read into an existing element instead of
				// a null.
				list.Add((T)TkMessageConstructor.GetConstructed(typeof(T)));
			}

			return list;
		}

		public override void Pack(SendingUtil packer, BinaryWriter b, MessageTypes t, MessageTypes mask)
		{
			foreach (T item in this)
			{
				// No count prefix is written; the reader must already know the fixed size to
				// unpack.
				packer.WriteField(item, b, t, mask);
			}
		}

		public override void Unpack(SendingUtil packer, BinaryReader b, MessageTypes t, MessageTypes mask)
		{
			for (int i = 0; i < Count; i++)
			{
				// Exactly Count elements are read, which matches Pack's lack of a length field.
				this[i] = (T)packer.ReadFieldByClass(typeof(T), this[i], b, t, mask);
			}
		}
	}
}
