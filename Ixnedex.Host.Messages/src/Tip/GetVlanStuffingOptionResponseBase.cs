/*
 * Holds a boolean tag-stuffing flag and a 16-bit reserved value, and raises a property-change
 * notification when either one really changes. The wire layout is fixed: Pack writes the flag and
 * then the ushort, Unpack reads them back in that order, and GetByteLength reports the matching
 * size. Derived message classes reuse this layout.
 */
using Ixnedex.Host.MessageFramework;

using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// VLAN options
	/// </summary>
	public class GetVlanStuffingOptionResponseBase
		: PackableNotifyBase
		,
		IEquatable<GetVlanStuffingOptionResponseBase>
	{
		private bool stuffTags;
		private ushort reserved;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetVlanStuffingOptionResponseBase()
		{
			stuffTags = false;
			reserved = 0;
		}

		/// <summary>
		/// Constructor with initial values
		/// </summary>
		public GetVlanStuffingOptionResponseBase(bool stuffTags,ushort reserved) : this()
		{
			// These go through the setters after this() has set the defaults, so only values that
			// differ from false and 0 raise change notifications.
			StuffTags = stuffTags;
			Reserved = reserved;
		}

		public bool StuffTags
		{
			get { return stuffTags; }
			set
			{
				if (value == StuffTags) { return; }
				stuffTags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StuffTags"));
			}
		}
		/// <summary>
		/// Default: 0x0000
		/// </summary>
		public ushort Reserved
		{
			get { return reserved; }
			set
			{
				if (value == Reserved) { return; }
				reserved = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		public bool Equals(GetVlanStuffingOptionResponseBase other)
		{
			if (other == null) { return false; }
			return StuffTags.Equals(other.StuffTags)
				&& Reserved.Equals(other.Reserved);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(StuffTags);
			writer.Write(Reserved);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Each field is read in its own try block, so the MessageUnpackException names the
			// field that failed. For example, a stream that ends after the flag byte reports
			// Reserved.
			try { StuffTags = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("StuffTags"); }
			try { Reserved = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("Reserved"); }
		}

		public virtual int GetByteLength()
		{
			var length = 0;
			// BinaryWriter writes a bool as one byte and a ushort as two, so the total is 1 + 2 =
			// 3.
			length ++;
			length += 2;
			return length;
		}
	}
}
