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
	/// A class to represent a TELBEZO Old Management Object Unknown.
	/// </summary>
	public class TelbezoOldManagementObjectUnknown : TelbezoOldManagementObjectBase
	, IEquatable<TelbezoOldManagementObjectUnknown>
{
	   #region Fields

		private BoundedList<byte> unknown;

	#endregion

	#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		[Foldable]
		public TelbezoOldManagementObjectUnknown()
			  : base()
		{
			this.unknown = new BoundedList<byte>();


			// Leaf stays 0 for a default-built instance; StaticUnpack sets it to the leaf read
			// from the wire.
			base.Leaf = (TelbezoLeafOldManagementObject)0;
		}

		/// <summary>
		/// Constructor that initializes all member variables.
		/// </summary>
		/// <param name="unknown">Collection of items to use.</param>
		public TelbezoOldManagementObjectUnknown(IEnumerable<byte> unknown) : this()
		{
			this.Unknown.AddRange(unknown);
		}

		/// <summary>
		/// Constructor that initializes all member variables.
		/// </summary>
		/// <param name="unknown">List of items to use.</param>
		public TelbezoOldManagementObjectUnknown(params byte[] unknown)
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

		/// <summary>
		/// Determines if this structure as Unknown data present.
		/// </summary>
		public bool HasUnknown
		{
			get
			{
				// A wire length of 128 or more means the content was limited to 0 bytes, so no
				// data is present.
				if(this.lengthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}
	#endregion

	#region IEquatable implementation.

		/// <summary>
		/// Performs an equality check.
		/// </summary>
		/// <param name="other">Other structure.</param>
		/// <returns>True if equal, otherwise False.</returns>
		public bool Equals(TelbezoOldManagementObjectUnknown other)
		{
			if (other == null)
			{
				return false;
			}
			if (this.Unknown.EntriesEqual(other.Unknown) &&
				this.HasUnknown == other.HasUnknown &&
				base.Equals(other))
				return true;
			return false;
		}

		/// <summary>
		/// Checks for equality among TelbezoOldManagementObjectUnknown objects.  If you compare
		/// against a base type, it will only compare against this portion,
		/// so make sure you cast to the type before comparing.
		/// </summary>
		public override bool Equals(TelbezoOldManagementObjectBase other)
		{
			return other != null && typeof(TelbezoOldManagementObjectUnknown).IsAssignableFrom(other.GetType()) && Equals((TelbezoOldManagementObjectUnknown)other);
		}

	#endregion

	#region IbytePackable implementation

		/// <summary>
		/// Packs a TelbezoOldManagementObjectUnknown.
		/// </summary>
		/// <param name="writer">System.IO.BinaryWriter.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// When HasUnknown is false nothing follows the header, matching GetSpecificByteLength.
			if(this.HasUnknown)
			{
				for (int i = 0; i < this.Unknown.Count; i++)
				{
					writer.Write(this.Unknown[i]);
				}

			}
		}

	#endregion

	#region Miscellaneous Methods.

		/// <summary>
		/// Clones a TelbezoOldManagementObjectUnknown.
		/// </summary>
		public TelbezoOldManagementObjectUnknown CloneSpecific()
		{
			var c = new TelbezoOldManagementObjectUnknown();

			// The bytes, Leaf and the length cache are copied.
			c.Unknown = this.Unknown.Clone();
			c.Leaf = this.Leaf;
			c.lengthCache = this.lengthCache;

			return c;
		}

		/// <summary>
		/// Returns the number of bytes that make up this TelbezoOldManagementObjectUnknown (it's packed length).
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			if(this.HasUnknown)
			{
				length += this.Unknown.Count;
			}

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
				if(this.HasUnknown)
				{
					this.Unknown.Clear();
					// Reads to the end of the constrained stream, which is the end of this
					// object's declared content.
					while (reader.BaseStream.Position < reader.BaseStream.Length)
					{
						var readItem = reader.ReadByte();
						this.Unknown.Add(readItem);
					}
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Unknown");
			}
			// Anything left after the loop, which is all of it when HasUnknown is false, is kept
			// as unparsed bytes.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

	#endregion

	#region ICloneable implementation

		/// <summary>
		/// Creates a copy of the TelbezoOldManagementObjectUnknown.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

	#endregion

	}
}
