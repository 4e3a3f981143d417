/*
 * Holds pass-through settings: one action for tagged frames, one for untagged frames, and a
 * bounded list of override entries. On the wire, each action takes one byte, followed by a
 * two-byte entry count and then each entry's own packed form. OverridesCount is derived from the
 * list and has no backing field. Unpack clears the list and refills it from the stream. The
 * Overrides setter accepts only a list whose bounds match those of the list already held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1.Structures
{
	public class PassThroughParams
	: PackableNotifyBase, ICustomType, IEquatable<PassThroughParams>
	{
		private PassThroughAction defaultTagged;
		private PassThroughAction defaultNonTagged;
		private BoundedList<PassThroughOverride> overrides;
		public PassThroughParams()
		{
			this.defaultTagged = ((PassThroughAction)(PassThroughAction.DropHardware));
			this.defaultNonTagged = ((PassThroughAction)(PassThroughAction.DropHardware));
			this.overrides = (new BoundedList<PassThroughOverride>());
		}
		public PassThroughParams(PassThroughAction defaultTagged, PassThroughAction defaultNonTagged, IEnumerable<PassThroughOverride> overrides)
		: this()
		{
			this.DefaultTagged = (defaultTagged);
			this.DefaultNonTagged = (defaultNonTagged);
			// Entries are appended to the list created by this() rather than replacing it, so its
			// MinimumEntries and MaximumEntries stay those of a new list.
			this.Overrides.AddRange(overrides);
		}
		public PassThroughParams(PassThroughAction defaultTagged, PassThroughAction defaultNonTagged, params PassThroughOverride[] overrides)
		: this()
		{
			this.DefaultTagged = (defaultTagged);
			this.DefaultNonTagged = (defaultNonTagged);
			this.Overrides.AddRange(overrides);
		}
		public PassThroughAction DefaultTagged
		{
			get
			{
				return this.defaultTagged;
			}
			set
			{
				if (value == this.DefaultTagged)
				{
					return;
				}
				this.defaultTagged = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DefaultTagged"));
			}
		}
		public PassThroughAction DefaultNonTagged
		{
			get
			{
				return this.defaultNonTagged;
			}
			set
			{
				if (value == this.DefaultNonTagged)
				{
					return;
				}
				this.defaultNonTagged = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DefaultNonTagged"));
			}
		}
		public UInt16 OverridesCount
		{
			get
			{
				// The cast matches the two-byte count field that Pack writes.
				return (UInt16)(this.Overrides.Count);
			}
		}
		public BoundedList<PassThroughOverride> Overrides
		{
			get
			{
				return this.overrides;
			}
			set
			{
				if (value == this.Overrides)
				{
					return;
				}
				if (value == null)
				{
					throw (new ArgumentNullException());
				}
				// Requiring equal bounds keeps the limits of a new list in place even when a
				// caller swaps in another list.
				if (value.MinimumEntries != this.overrides.MinimumEntries || value.MaximumEntries != this.overrides.MaximumEntries)
					throw (new ArgumentException("MinimumEntries and MaximumEntries must match current value"));
				this.overrides = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Overrides"));
			}
		}
		public bool Equals(PassThroughParams other)
		{
			if (other == null)
			{
				return false;
			}
			if (!this.DefaultTagged.Equals(other.DefaultTagged))
				return false;
			if (!this.DefaultNonTagged.Equals(other.DefaultNonTagged))
				return false;
			// The lists are compared entry by entry through EntriesEqual, not by reference.
			if (!this.Overrides.EntriesEqual(other.Overrides))
				return false;
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((Byte)this.DefaultTagged);
			writer.Write((Byte)this.DefaultNonTagged);
			writer.Write((UInt16)(this.Overrides.Count));
			for (var i = 0; i < this.Overrides.Count; ++i)
			{
				this.Overrides[i].Pack(writer);
			}
		}
		public PassThroughParams Clone()
		{
			PassThroughParams value = new PassThroughParams();
			value.DefaultTagged = this.DefaultTagged;
			value.DefaultNonTagged = this.DefaultNonTagged;
			// Because this assignment goes through the setter, the cloned list must report the
			// same bounds as a new list, or the setter throws ArgumentException.
			value.Overrides = this.Overrides.Clone();
			return value;
		}
		public int GetByteLength()
		{
			int ret_ = 0;
			ret_ += 1;
			ret_ += 1;
			ret_ += 2;
			// Each override entry is counted as 3 bytes, so two actions, the count and two entries
			// give 1 + 1 + 2 + 3 * 2 = 10 bytes.
			ret_ += 3 * (this.Overrides.Count);
			return ret_;
		}
		public override void Unpack(BinaryReader reader)
		{
			try 
			{
				this.DefaultTagged = (PassThroughAction)reader.ReadByte();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("DefaultTagged"));
			}
			try 
			{
				this.DefaultNonTagged = (PassThroughAction)reader.ReadByte();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("DefaultNonTagged"));
			}
			UInt16 OverridesCount = default(UInt16);
			try 
			{
				OverridesCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("OverridesCount"));
			}
			try 
			{
				// Clearing first makes the loop read exactly OverridesCount entries. A count of
				// zero leaves the list empty, and a failed read leaves the entries read so far in
				// place.
				this.Overrides.Clear();
				while (this.Overrides.Count < OverridesCount)
				{
					PassThroughOverride temp1 = new PassThroughOverride();
					temp1.Unpack(reader);
					this.Overrides.Add(temp1);
				}
			}
			catch (MessageUnpackException e)
			{
				// Only MessageUnpackException is wrapped, with Overrides added ahead of the inner
				// failure path; any other exception passes through unwrapped.
				throw (new MessageUnpackException("Overrides", e.FailurePath));
			}
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
