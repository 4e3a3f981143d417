using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// A class to represent a TELBEZO MxU SNMP Params Unknown.
	/// </summary>
	public class TelbezoMxuSnmpParamsUnknown : TelbezoMxuSnmpParamsBase
	, IEquatable<TelbezoMxuSnmpParamsUnknown>
{
	   #region Fields

		private BoundedList<byte> unknown;

	#endregion

	#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		[Foldable]
		public TelbezoMxuSnmpParamsUnknown()
			  : base()
		{
			this.unknown = new BoundedList<byte>();


			// Width stays 0 for a default-built instance; StaticUnpack sets it to the width read
			// from the wire.
			base.Width = (TelbezoMxuSnmpParamsWidth)0;
		}

		/// <summary>
		/// Constructor that initializes all member variables.
		/// </summary>
		/// <param name="unknown">Collection of items to use.</param>
		public TelbezoMxuSnmpParamsUnknown(IEnumerable<byte> unknown) : this()
		{
			this.Unknown.AddRange(unknown);
		}

		/// <summary>
		/// Constructor that initializes all member variables.
		/// </summary>
		/// <param name="unknown">List of items to use.</param>
		public TelbezoMxuSnmpParamsUnknown(params byte[] unknown)
			: this()
		{
			this.Unknown.AddRange(unknown);
		}

		#endregion

	#region Members

		/// <summary>
		/// The Unknown item/s.
		/// </summary>
		public BoundedList<byte> Unknown
		{
			get { return this.unknown; }
			set
			{
				if (value == this.Unknown)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (value.MinimumEntries != this.unknown.MinimumEntries ||
					value.MaximumEntries != this.unknown.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.unknown = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
			}
		}
	#endregion

	#region IEquatable implementation.

		/// <summary>
		/// Performs an equality check.
		/// </summary>
		/// <param name="other">Other structure.</param>
		/// <returns>True if equal, otherwise False.</returns>
		public bool Equals(TelbezoMxuSnmpParamsUnknown other)
		{
			if (other == null)
			{
				return false;
			}
			if (this.Unknown.EntriesEqual(other.Unknown) &&
				base.Equals(other))
				return true;
			return false;
		}

		/// <summary>
		/// Checks for equality among TelbezoMxuSnmpParamsUnknown objects.  If you compare
		/// against a base type, it will only compare against this portion,
		/// so make sure you cast to the type before comparing.
		/// </summary>
		public override bool Equals(TelbezoMxuSnmpParamsBase other)
		{
			return other != null && typeof(TelbezoMxuSnmpParamsUnknown).IsAssignableFrom(other.GetType()) && Equals((TelbezoMxuSnmpParamsUnknown)other);
		}

	#endregion

	#region IbytePackable implementation

		/// <summary>
		/// Packs a TelbezoMxuSnmpParamsUnknown.
		/// </summary>
		/// <param name="writer">System.IO.BinaryWriter.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			for (int i = 0; i < this.Unknown.Count; i++)
			{
				writer.Write(this.Unknown[i]);
			}

		}

	#endregion

	#region Miscellaneous Methods.

		/// <summary>
		/// Clones a TelbezoMxuSnmpParamsUnknown.
		/// </summary>
		public TelbezoMxuSnmpParamsUnknown CloneSpecific()
		{
			var c = new TelbezoMxuSnmpParamsUnknown();

			// The bytes and Width are copied.
			c.Unknown = this.Unknown.Clone();
			c.Width = this.Width;

			return c;
		}

		/// <summary>
		/// Returns the number of bytes that make up this TelbezoMxuSnmpParamsUnknown (it's packed length).
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			length += this.Unknown.Count;

			return length;
		}

		/// <summary>
		/// Unpacks the fields specific to this structure.
		/// </summary>
		/// <param name="reader">System.IO.BinaryReader.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{

			try
			{
				this.Unknown.Clear();
				// With no length field to limit it, this reads every remaining byte of the
				// underlying stream, including any data that follows in the message.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					var readItem = reader.ReadByte();
					this.Unknown.Add(readItem);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Unknown");
			}
		}

	#endregion

	#region ICloneable implementation

		/// <summary>
		/// Creates a copy of the TelbezoMxuSnmpParamsUnknown.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

	#endregion

	}
}
