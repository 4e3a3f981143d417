using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
	#region Request/response classes

	/// <summary>
	/// OLT Command: Get Lue Data Port RamRead
	/// </summary>
	public class GetLueDpReadResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetLueDpReadResponse>
	{
		#region Constructors

		/// <summary>
		/// Constructs a new "<see cref="GetLueDpReadResponse" />" instance, setting all fields to their default values.
		/// </summary>
		public GetLueDpReadResponse()
		{
			table = LueDataPortTableSel.TableSelBinary;
			ram = LueRamNum.ThirdStageCommonLinearTable;
			indexStart = 0;
			indexEnd = 0;
			// The list's entry bounds are fixed here; the Results setter only accepts a list with
			// the same minimum and maximum.
			results = new BoundedList<DpReadResult>();
		}
		#endregion
		#region Fields

		/// <summary>
		/// Select table
		/// </summary>
		public LueDataPortTableSel Table
		{
			get { return table; }
			set
			{
				if (value == Table)
					return;
				table = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Table"));
			}
		}
		private LueDataPortTableSel table;
		
		/// <summary>
		/// Ram number
		/// </summary>
		public LueRamNum Ram
		{
			get { return ram; }
			set
			{
				if (value == Ram)
					return;
				ram = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
			}
		}
		private LueRamNum ram;
		
		/// <summary>
		/// Start index
		/// </summary>
		public ushort IndexStart
		{
			get { return indexStart; }
			set
			{
				if (value == IndexStart)
					return;
				indexStart = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IndexStart"));
			}
		}
		private ushort indexStart;
		
		/// <summary>
		/// End index
		/// </summary>
		public ushort IndexEnd
		{
			get { return indexEnd; }
			set
			{
				if (value == IndexEnd)
					return;
				indexEnd = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IndexEnd"));
			}
		}
		private ushort indexEnd;
		
		/// <summary>
		/// Results
		/// </summary>
		public BoundedList<DpReadResult> Results
		{
			get { return results; }
			set
			{
				if (value == Results)
					return;
				if (value == null)
					throw new ArgumentNullException();
				// Swapping in a list with different bounds is refused, so the entry limits set in
				// the constructor stay in force.
				if (value.MinimumEntries != results.MinimumEntries || value.MaximumEntries != results.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				results = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Results"));
			}
		}
		private BoundedList<DpReadResult> results;
		#endregion
		#region ID Method

		ushort IMessagePart.MessageID
		{
			get { return 332; }
		}

		#endregion
		#region IBytepackable methods

		/// <summary>
		/// Indicates whether the current object equals another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(GetLueDpReadResponse other)
		{
			if (other == null)
				return false;
			return Table.Equals(other.Table)
				&& Ram.Equals(other.Ram)
				&& IndexStart.Equals(other.IndexStart)
				&& IndexEnd.Equals(other.IndexEnd)
				&& Results.EntriesEqual(other.Results)
			;
		}
		
		/// <summary>
		/// Writes this instance to the specified writer
		/// </summary>
		/// <param name="writer">The writer to write this instance to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The header is the same 6 bytes as the request, followed by each result with no count
			// prefix, so the receiver learns the number of results from the message length.
			writer.Write((byte)Table);
			writer.Write((byte)Ram);
			writer.Write(IndexStart);
			writer.Write(IndexEnd);
			for (int i = 0; i < Results.Count; i++)
			{
				Results[i].Pack(writer);
			}
		}

		/// <summary>
		/// Reads from the reader to populate this instance.
		/// </summary>
		/// <param name="reader">The reader to read from.</param>
		/// <exception cref="MessageUnpackException">Could not read from the reader to form a valid message.</exception>
		public override void Unpack(BinaryReader reader)
		{
			try { Table = (LueDataPortTableSel)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Table"); }
			try { Ram = (LueRamNum)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Ram"); }
			try { IndexStart = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("IndexStart"); }
			try { IndexEnd = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("IndexEnd"); }
			try
			{
				// Results are read until the stream ends, so any trailing bytes are taken as
				// another result. This only works if the reader holds exactly this message's
				// payload.
				Results.Clear();
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					DpReadResult item = new DpReadResult();
					// A result cut short by the end of the stream fails inside item.Unpack and is
					// reported under the Results path.
					item.Unpack(reader);
					Results.Add(item);
				}
			}
			catch (MessageUnpackException ex)
			{ throw new MessageUnpackException("Results", ex.FailurePath); }
		}

		#endregion
		#region Generated code
		/// <summary>
		/// Gets an exact length of this instance when it is packed as a sequence of bytes.
		/// </summary>
		/// <returns>Exact length of the packed message in bytes.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			length ++;
			length ++;
			length += 2;
			length += 2;
			// Each result is counted as 18 bytes, for example 3 results give 6 + 54 = 60 bytes.
			// This must agree with the length DpReadResult packs.
			length += 18 * Results.Count;
			return length;
		}
		#endregion
		#region ICloneable methods

		/// <summary>
		/// Returns deep copy of this object.
		/// </summary>
		/// <returns>Copy of this object.</returns>
		public GetLueDpReadResponse Clone()
		{
			GetLueDpReadResponse copy = new GetLueDpReadResponse();
			copy.Table = Table;
			copy.Ram = Ram;
			copy.IndexStart = IndexStart;
			copy.IndexEnd = IndexEnd;
			// The list is cloned, so the copy does not share the original's entries list and keeps
			// the same bounds.
			copy.Results = Results.Clone();
			return copy;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion
	}
	#endregion
}
