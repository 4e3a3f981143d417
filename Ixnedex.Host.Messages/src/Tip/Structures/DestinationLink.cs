#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>Structure class for 'DestinationLink'</summary>
	public class DestinationLink : PackableNotifyBase, ICustomType, IEquatable<DestinationLink>
	{
		private MacAddress link;
		private DomainSelectorValue selectorValue;
		private BoundedList<DestinationPath> paths;
		
		/// <summary>Default constructor</summary>
		public DestinationLink()
		{
			link = new MacAddress();
			selectorValue = new DomainSelectorValue();
			// The path list holds at most 8 entries, which fits inside the single count byte that
			// Pack writes.
			paths = new BoundedList<DestinationPath>(-1, 8);
		}
		
		/// <summary>Constructor with initializer values</summary>
		public DestinationLink(MacAddress link, DomainSelectorValue selectorValue, IEnumerable<DestinationPath> paths)
			: this()
		{
			Link = link as MacAddress;
			SelectorValue = selectorValue as DomainSelectorValue;
			// Goes through the property setters, so a null link or selector throws
			// ArgumentNullException. More than 8 paths is left to BoundedList.
			Paths.AddRange(paths);
		}
		
		/// <summary>Constructor with initializer values</summary>
		public DestinationLink(MacAddress link, DomainSelectorValue selectorValue, params DestinationPath[] paths)
			: this()
		{
			Link = link as MacAddress;
			SelectorValue = selectorValue as DomainSelectorValue;
			Paths.AddRange(paths);
		}
		
		/// <summary>Gets and sets the value <see cref='Link'/></summary>
		public MacAddress Link
		{
			get { return link; }
			set 
			{
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		/// <summary>Gets and sets the value <see cref='SelectorValue'/></summary>
		public DomainSelectorValue SelectorValue
		{
			get { return selectorValue; }
			set 
			{
				if (value == SelectorValue) return;
				if (value == null) throw new ArgumentNullException();
				
				selectorValue = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SelectorValue"));
			}
		}
		/// <summary>Convenience property for getting the count of items in the Paths list.</summary>
		public byte PathsCount
		{
			// The cast is lossless only because the list bound keeps the count at 8 or below.
			get { return (byte)Paths.Count; }
		}
		
		/// <summary>Gets and sets the value <see cref='Paths'/></summary>
		public BoundedList<DestinationPath> Paths
		{
			get { return paths; }
			set 
			{
				if (value == Paths) return;
				if (value == null) throw new ArgumentNullException();
				// A replacement list must carry the same bounds, so the 8-entry limit cannot be
				// loosened by assignment.
				if (value.MinimumEntries != paths.MinimumEntries
					|| value.MaximumEntries != paths.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				paths = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Paths"));
			}
		}

		/// <summary>Tests another DestinationLink object for value equality with this one</summary>
		public bool Equals ( DestinationLink other )
		{
			if(other == null) return false;
			return (
				Link.Equals(other.Link) &&
				SelectorValue.Equals(other.SelectorValue) &&
				Paths.EntriesEqual(other.Paths) &&
				true
			);
		}
		
		#region Messages
		
		/// <summary>Packs the structure into a binary writer object</summary>
		public override void Pack ( BinaryWriter writer )
		{
			Link.Pack(writer);
			SelectorValue.Pack(writer);
			// The count byte goes before the entries, so Unpack knows how many to read.
			writer.Write(PathsCount);
			for(int i = 0; i < Paths.Count; i++) Paths[i].Pack(writer);
		}
		
		/// <summary>Creates a deep copy of the object</summary>
		public DestinationLink Clone()
		{
			var ret = new DestinationLink();
			ret.Link = Link.Clone();
			ret.SelectorValue = SelectorValue.Clone();
			ret.Paths = Paths.Clone();
			return ret;
		}

		/// <summary>Returns the total byte length of this structure if packed.</summary>
		public int GetByteLength ( )
		{
			// Example: 6 MAC bytes + 9 selector bytes + 1 count byte = 16, plus each path's own
			// length; with no paths the total is 16.
			int ret = 0;
			// findLength: False
			// isVariable: Fixed
			// Link
			ret += 6;
			// findLength: False
			// isVariable: Fixed
			// SelectorValue
			ret += 9;
			// findLength: False
			// isVariable: Numeric
			// PathsCount
			ret++;
			for(int i = 0; i < Paths.Count; i++) ret += Paths[i].GetByteLength();
			return ret;
		}

		/// <summary>Unpacks the message from a binary reader object</summary>
		public override void Unpack ( BinaryReader reader )
		{
			try { Link.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("Link"); }
			
			try { SelectorValue.Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("SelectorValue", ex.FailurePath); }
			
			var __tmpPathsCount = default(byte);
			try { __tmpPathsCount = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("PathsCount"); }

			try
			{ 
				// The list is cleared first so entries left from an earlier unpack are not kept. A
				// zero count leaves it empty.
				Paths.Clear();
				while(Paths.Count < __tmpPathsCount) 
				{
					var tmp = new DestinationPath();
					// Each entry is unpacked fully before it is added. An entry that fails is
					// never added, and the exception carries the "Paths" prefix.
					tmp.Unpack(reader);
					Paths.Add(tmp);
				} 
			}
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Paths", ex.FailurePath); }
		}
		#endregion

		#region ICloneable Members
		object ICloneable.Clone() { return Clone(); }
		#endregion
	}
}

#pragma warning restore 1591
