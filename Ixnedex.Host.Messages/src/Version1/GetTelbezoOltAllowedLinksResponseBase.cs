/*
 * Payload holding a bounded list of MAC addresses, packed as consecutive entries with no count or
 * length prefix. Unpack therefore uses the end of the stream to know where the list stops, and
 * GetByteLength multiplies the entry count by 6. The LinkMacs setter keeps the list's bounds fixed
 * and raises PropertyChanged when the list is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetTelbezoOltAllowedLinksResponseBase
	    : PackableNotifyBase
	    , IEquatable<GetTelbezoOltAllowedLinksResponseBase>
	{
		#region Fields

		/// <summary>
		/// Never null after construction: the constructor creates a list with default bounds, and
		/// the setter rejects null.
		/// </summary>
		private BoundedList<MacAddress> linkMacs;

		#endregion

		#region Constructors and Destructors

		public GetTelbezoOltAllowedLinksResponseBase()
		{
			this.linkMacs = new BoundedList<MacAddress>();
		}

		public GetTelbezoOltAllowedLinksResponseBase(IEnumerable<MacAddress> linkMacs)
			: this()
		{
			this.LinkMacs.AddRange(linkMacs);
		}

		public GetTelbezoOltAllowedLinksResponseBase(params MacAddress[] linkMacs)
			: this()
		{
			this.LinkMacs.AddRange(linkMacs);
		}

		#endregion

		#region Public Properties

		public BoundedList<MacAddress> LinkMacs
		{
			get
			{
				return this.linkMacs;
			}

			set
			{
				// The reference check runs first, so assigning the current list is a no-op before
				// the null check is reached.
				if (value == this.LinkMacs)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// Replacement lists must have the same bounds, so every instance keeps the bounds
				// of the list the constructor made.
				if (value.MinimumEntries != this.linkMacs.MinimumEntries
				    || value.MaximumEntries != this.linkMacs.MaximumEntries)
				{
				throw new ArgumentException("MinimumEntries and MaximumEntries must match current " + "value");
				}

				this.linkMacs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
			}
		}

		#endregion

		#region Public Methods and Operators

		public bool Equals(GetTelbezoOltAllowedLinksResponseBase other)
		{
			if (other == null)
			{
				return false;
			}

			return this.LinkMacs.EntriesEqual(other.LinkMacs);
		}

		/// <summary>
		/// No count is written; Unpack below infers the number of MACs from where the stream ends.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			for (int indexLinkMacs = 0;
			     indexLinkMacs < this.LinkMacs.Count;
			     indexLinkMacs++)
			{
				this.LinkMacs[indexLinkMacs].Pack(writer);
			}
		}

		/// <summary>
		/// Reads MACs until the stream ends, so the reader must cover only this payload. At 6 bytes
		/// per MAC, as GetByteLength counts, 18 remaining bytes give 3 entries. Clear runs first,
		/// so unpacking again replaces the list rather than appending to it. Any failure, including
		/// a stream that cannot report Length or Position, surfaces as MessageUnpackException
		/// naming LinkMacs.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.LinkMacs.Clear();
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
	                var newLinkMacs = new MacAddress();
					newLinkMacs.Unpack(reader);
	                this.LinkMacs.Add(newLinkMacs);
				}
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("LinkMacs");
			}
		}

		public virtual int GetByteLength()
		{
			int byteLength = 0;

			// For example, 4 MACs give 24 bytes.
			byteLength += 6 * this.LinkMacs.Count;

			return byteLength;
		}

		#endregion
	}
}
