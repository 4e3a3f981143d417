/*
 * Holds a pair of byte-sized priority values, MinPri then MaxPri, and serializes them as two bytes
 * in that order. Pack, Unpack and GetByteLength share this fixed two-byte layout. Equals and Clone
 * cover the same two members.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class OnuMinMaxPri : PackableBase, ICustomType, ICloneable, IEquatable<OnuMinMaxPri>
	{
		#region Private Data Members

		private byte minPri;
		private byte maxPri;

		#endregion

		#region Constructors

		public OnuMinMaxPri()
		{
			minPri = 0;
			maxPri = 0;
		}

		/// <summary>
		/// Runs the default constructor, then assigns through the properties. Each setter stores
		/// any byte as given.
		/// </summary>
		public OnuMinMaxPri(byte minPri, byte maxPri)
			: this()
		{
			MinPri = minPri;
			MaxPri = maxPri;
		}
		#endregion

		#region Public Properties
		public byte MinPri
		{
			get { return minPri; }
			set { minPri = value; }
		}

		public byte MaxPri
		{
			get { return maxPri; }
			set { maxPri = value; }
		}
		#endregion

		#region PackableBase Members

		/// <summary>
		/// Returns false for null. Otherwise it returns true only when both priorities match.
		/// </summary>
		public bool Equals(OnuMinMaxPri other)
		{
			if (other == null)
			{
				return false;
			}

			return Object.Equals(MinPri, other.MinPri) &&
				Object.Equals(MaxPri, other.MaxPri);
		}

		/// <summary>
		/// Writes one byte for each priority. For example, MinPri 2 and MaxPri 6 pack to 02 06.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(MinPri);
			writer.Write(MaxPri);
		}

		public OnuMinMaxPri Clone()
		{
			OnuMinMaxPri clone = new OnuMinMaxPri();
			clone.MinPri = MinPri;
			clone.MaxPri = MaxPri;
			return clone;
		}

		/// <summary>
		/// Two one-byte members give a fixed length of 2.
		/// </summary>
		public int GetByteLength()
		{
			Int32 byteLength = 0;

			byteLength += 1;    // MinPri
			byteLength += 1;    // MaxPri
			return byteLength;
		}

		/// <summary>
		/// Reads the two bytes back in the order Pack writes them, so 02 06 gives MinPri 2 and
		/// MaxPri 6.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			MinPri = reader.ReadByte();
			MaxPri = reader.ReadByte();
		}

		#endregion


		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
