/*
 * Models an attribute value with a classifier fixed to H248RtpTidInformation, followed by a
 * one-byte Width, an optional one-byte TID count, an optional 32-byte first TID name and any
 * trailing bytes kept unparsed. The widthCache field links the read and write paths.
 * UnpackClassifiedFields stores the width byte read from the wire. A value of 128 or more makes
 * both optional fields absent for Has*, Pack, Equals and the length. Below 128, Width is
 * recomputed from the fields present, and reads after the width byte are confined to the length it
 * announces.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Utilities;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Oam; 
using Ixnedex.Host.Messages.Oam.Structures;




namespace Ixnedex.Host.Messages.Oam.Structures
{
	[Serializable()]
	public class TelbezoExtAttributeValueH248RtpTidInformation : TelbezoExtAttributeValueBase, System.IEquatable<TelbezoExtAttributeValueH248RtpTidInformation>
	{



		#region Private fields
		private System.Byte numRtpTids;
		private BoundedList<System.Byte> firstRtpTidName;
		/// <summary>
		/// Holds the width byte from the last unpack or Width assignment; the default 0 lets Width
		/// be computed from the fields.
		/// </summary>
		private byte widthCache = 0;
		/// <summary>
		/// Starts empty so a newly built value counts and writes no trailing bytes.
		/// </summary>
		private ReadOnlyCollection<System.Byte> unparsedBytes = new ReadOnlyCollection<System.Byte>(new byte[] {});
		#endregion

		#region Constructors

		public TelbezoExtAttributeValueH248RtpTidInformation()
			: base()
		{
			numRtpTids = (System.Byte) 0;
			// Created with 32 entries as both minimum and maximum; the setter below keeps these
			// bounds so the length arithmetic can count 32 bytes.
			firstRtpTidName = new BoundedList<System.Byte>(32,32);
			base.Leaf = TelbezoLeafExtAttribute.H248RtpTidInformation;
		}

		public TelbezoExtAttributeValueH248RtpTidInformation(System.Byte numRtpTids, IList<System.Byte> firstRtpTidName)
			: this()
		{
			this.NumRtpTids = numRtpTids;
			// Copies the given entries into the existing bounded list instead of replacing it, so
			// the 32-entry bounds stay in place.
			this.FirstRtpTidName.SetEntries(firstRtpTidName);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// NumRtpTids
		/// </summary>
		public System.Byte NumRtpTids
		{
			get {
				return numRtpTids;
			}
			set {
				if (value == this.NumRtpTids) return;
				numRtpTids = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("NumRtpTids"));
			}
		}

		public Boolean HasNumRtpTids
		{
			get {
				if ( widthCache >= 128 ) return false; return true;
			}
		}


		/// <summary>
		/// FirstRtpTidName
		/// </summary>
		public BoundedList<System.Byte> FirstRtpTidName
		{
			get {
				return firstRtpTidName;
			}
			set {
				if (value == this.FirstRtpTidName)
					return;

				if (value == null)
					throw new ArgumentNullException();

				// A list with other bounds would break the fixed 32-byte count used by Width and
				// GetSpecificByteLength.
				if (value.MinimumEntries != firstRtpTidName.MinimumEntries || value.MaximumEntries != firstRtpTidName.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				firstRtpTidName = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("FirstRtpTidName"));
			}
		}

		public Boolean HasFirstRtpTidName
		{
			get {
				if ( widthCache >= 128 ) return false; return true;
			}
		}


		/// <summary>
		/// Width
		/// </summary>
		public System.Byte Width
		{
			get {
				// A cached value of 128 or more is returned as stored, and no fields are counted.
				if ( widthCache >= 128  ) return widthCache; 
				int byteCount = unparsedBytes.Count;
				if ( HasNumRtpTids ) byteCount++;
				// Example: with no unparsed bytes the count is 1 + 32 = 33; with 95 unparsed bytes
				// the sum reaches the 128 limit handled below.
				if ( HasFirstRtpTidName ) byteCount+= 32;
				if ( byteCount > 128 ) throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				if ( byteCount == 128 ) byteCount = 0;  //This field is only 7 bits wide, so it should be 0 when the actual value is 128.
				return (System.Byte) byteCount;
			}
			set {
				// Only stores the cache; a value below 128 has no effect on the getter, which then
				// recomputes from the fields.
				widthCache = value;
			}
		}

		/// <summary>
		/// Attribute
		/// </summary>
		public override TelbezoLeafExtAttribute Leaf 
		{
			get { return base.Leaf; }
			set 
			{
				if ( value != TelbezoLeafExtAttribute.H248RtpTidInformation )
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from H248RtpTidInformation");
			}
		}
		#endregion

		#region Public methods
		public IList<byte> GetUnparsedBytes()
		{ return unparsedBytes; } 

		public bool Equals(TelbezoExtAttributeValueH248RtpTidInformation other)
		{
			if (other == null)    return false;

			if (base.Equals(other))
			{
				// EntriesEqual compares the name contents, so separate list instances holding the
				// same bytes count as equal.
				if (
					this.NumRtpTids.Equals(other.NumRtpTids) && this.HasNumRtpTids == other.HasNumRtpTids  && 
					this.FirstRtpTidName.EntriesEqual(other.FirstRtpTidName) && this.HasFirstRtpTidName == other.HasFirstRtpTidName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if the given object is an instance of the same, or derived, message type and is identical to this one in all public properties.
		/// </summary>
		/// <param name="other">object to compare to host instance</param>
		/// <returns>true if each public property in the given message is equal</returns>
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			if (other != null && typeof(TelbezoExtAttributeValueH248RtpTidInformation).IsAssignableFrom(other.GetType()))
				return Equals((TelbezoExtAttributeValueH248RtpTidInformation)other);
			else
				return false;
		}


		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer); 

			// Width comes before the optional fields and counts only the bytes that follow it.
			writer.Write( Width ); 

			if (HasNumRtpTids)
				writer.Write( (System.Byte) NumRtpTids ); 

			if (HasFirstRtpTidName)
				for (int i = 0; i < FirstRtpTidName.Count; ++i)
					writer.Write( (System.Byte) FirstRtpTidName[i] ); 

			// Trailing bytes retained from unpack are written last, so the repacked body is as
			// long as Width announces.
			for (int i = 0; i < unparsedBytes.Count; ++i)
				writer.Write( (System.Byte) unparsedBytes[i] ); 
		}

		public TelbezoExtAttributeValueH248RtpTidInformation CloneSpecific()
		{
			TelbezoExtAttributeValueH248RtpTidInformation ret = new TelbezoExtAttributeValueH248RtpTidInformation();
			ret.NumRtpTids = this.NumRtpTids;

			// The name list is cloned so edits to the copy's entries don't reach the original,
			// while unparsedBytes is shared as a read-only collection.
			ret.FirstRtpTidName = (BoundedList<System.Byte>) this.FirstRtpTidName.Clone(); 
			ret.widthCache = this.widthCache;
			ret.unparsedBytes = this.unparsedBytes;

			return ret;
		}

		#endregion

		#region Protected methods

		protected override int GetSpecificByteLength()
		{
			int ret = 0; 

			ret += unparsedBytes.Count;
			// Unlike Width, this length includes the width byte itself, so 33 field bytes give 34.
			ret ++; //The Width field.

			if (HasNumRtpTids)
				ret ++; 

			if (HasFirstRtpTidName)
				ret += 32; 

			return ret;
		} 


		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			byte tempWidthCache = 0;

			try
			{
				tempWidthCache = reader.ReadByte();
				// Wraps the stream in a ConstrainedStream sized from the width byte and builds a
				// new reader of the same type over it, so later reads stop at the structure's end.
				// A width of 0 means 128 bytes, 1 to 127 means the value itself, and 128 or more
				// gives a limit of 0.
				reader = Activator.CreateInstance(reader.GetType(), new Object[] { new Utilities.ConstrainedStream(reader.BaseStream, (UInt32) ( tempWidthCache == 0 ? 128 : ( tempWidthCache < 128 ? tempWidthCache : 0 ) ) ) } ) as BinaryReader;
			}
			catch (Exception) { throw new MessageUnpackException("Width"); }

			// Stored only after the width byte is read successfully, because the Has* checks below
			// depend on it.
			widthCache = tempWidthCache;


			try
			{
				if (HasNumRtpTids) 
					NumRtpTids = reader.ReadByte();
			}
			catch (Exception) { throw new MessageUnpackException("NumRtpTids"); }

			try
			{
				// Fills the existing 32 entries in place; a stream that ends early throws a
				// MessageUnpackException naming FirstRtpTidName.
				if (HasFirstRtpTidName)
					for (int i = 0; i < FirstRtpTidName.Count; ++i)
						FirstRtpTidName[i] = reader.ReadByte();
			}
			catch (Exception) { throw new MessageUnpackException("FirstRtpTidName"); }

			// Example: a width byte of 40 leaves 40 readable bytes, 1 for the count and 32 for the
			// name, so the remaining 7 are kept here and Width recomputes 40 on pack.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}


		#endregion

	}
}
