/*
 * End branch of the VarContainerBase family, carrying an opaque run of bytes after the branch
 * byte. Unpacking takes every remaining byte in the stream into Unknown, so this container must be
 * the last thing read from its stream. Packing writes the same bytes back unchanged, and the byte
 * length is the branch byte plus the list count.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// VarContainerEnd -- 
	/// </summary>
	public class VarContainerEnd : VarContainerBase, IEquatable<VarContainerEnd>
	{
		/// <summary>
		/// Holds the raw trailing bytes; it is never null, and any replacement list must share its
		/// entry bounds.
		/// </summary>
		private BoundedList<byte> unknown;

		public VarContainerEnd()
            : base()
		{
			unknown = new BoundedList<byte>();
			base.Branch = VarBranch.End;
		}

        /// <summary>
        /// Constructor that takes unbounded fields as parameters
        /// </summary>
		public VarContainerEnd(IEnumerable<byte> unknown)
            : this()
		{
			Unknown.AddRange(unknown);
		}

        /// <summary>
        /// Constructor that takes unbounded fields as an array parameter
        /// </summary>
		public VarContainerEnd(params byte[] unknown)
            : this()
		{
			Unknown.AddRange(unknown);
		}

		public BoundedList<byte> Unknown
		{
			get { return unknown; }
			set
			{
				if (value == this.Unknown) return;
				if (value == null) throw new ArgumentNullException();

				// Only the contents may differ: a list with other MinimumEntries or MaximumEntries
				// throws, and this also applies to the assignment in CloneSpecific.
				if (value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				unknown = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
			}
		}

        /// <summary>
        /// The Branch field is used to identify what follows
        /// it when sent or received by an OLT.
        /// </summary>
        public override VarBranch Branch
        {
            get { return base.Branch; }
            set
            {
                // End is accepted silently so StaticUnpack can assign it; anything else throws.
                if (value != VarBranch.End)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
            }
        }

		public bool Equals(VarContainerEnd other)
		{
			if (other == null) return false;
			return base.Equals(other)
				&& Unknown.EntriesEqual(other.Unknown);
		}

		public override bool Equals(VarContainerBase other)
		{
			return other != null
				&& typeof(VarContainerEnd).IsAssignableFrom(other.GetType())
				&& this.Equals(((VarContainerEnd)other));
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			for (int i = 0; i < Unknown.Count; i++)
				writer.Write(Unknown[i]);
		}

		public VarContainerEnd CloneSpecific()
		{
			VarContainerEnd result = new VarContainerEnd();
			result.Unknown = this.Unknown.Clone();
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			int result = 0;
			result += Unknown.Count;
			return result;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try {
				Unknown.Clear();
				// Reads up to the stream's Length, so the stream must report Position and Length.
				// For example, with three bytes left after the branch byte, Unknown ends with
				// three entries and GetByteLength returns 4. A stream that cannot report these
				// throws, and the catch turns that into a MessageUnpackException naming Unknown.
				while (reader.BaseStream.Position < reader.BaseStream.Length) {
					byte element = reader.ReadByte();
					Unknown.Add(element);
				}
			}
			catch (Exception) {
				throw new MessageUnpackException("Unknown");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
