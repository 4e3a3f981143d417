namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Ixnedex.WebRipper;
	using OltCommunicationLib;
	using Ixnedex.Host.Messages.Version1.Structures;

	using Ixnedex.Host.MessageFramework;
	using Utilities;
 

	/// <summary>
	/// Utility object for Get LUE DP Read
	/// </summary>
	public class GetLueDpReadUtil : PackableNotifyBase, ICloneable, IEquatable<GetLueDpReadUtil>
	{
		/// <summary>
		/// Our connection to the OLT.
		/// </summary>
		OltCommunication olt;

		/// <summary>
		/// Backing store for Table Property
		/// </summary>
		LueDataPortTableSel table;
		/// <summary>
		/// Backing store for Ram Property
		/// </summary>
		LueRamNum ram;
		/// <summary>
		/// Backing store for IndexStart Property
		/// </summary>
		ushort indexStart;
		/// <summary>
		/// Backing store for IndexEnd Property
		/// </summary>
		ushort indexEnd;
		/// <summary>
		/// Backing store for Results Property
		/// </summary>
		BoundedList<DpReadResult> results;
		
		/// <summary>
		/// Public constructor for GetLueDpRead.
		/// Initializes members to the default values.
		/// </summary>
		/// <param name="olt">
		/// OltCommunication object to manage connection to OLT host agent.
		/// </param>
		public GetLueDpReadUtil(OltCommunication olt)
		{
			// The connection is stored first; a null olt is accepted here and only matters once
			// TryGet sends a request.
			ReInitializeOltConnection(olt);
			// These defaults are what a fresh object packs and sends until the caller sets other
			// values.
			table = LueDataPortTableSel.TableSelBinary;
			ram = LueRamNum.ThirdStageCommonLinearTable;
			indexStart = 0;
			indexEnd = 0;
			// Results starts as an empty list, and the Results setter later requires any
			// replacement to have the same MinimumEntries and MaximumEntries as this one.
			results = new BoundedList<DpReadResult>();
		}
		
		/// <summary>
		/// Public constructor for GetLueDpRead that uses OltCommunication defaults 
		/// </summary>
		public GetLueDpReadUtil()
			: this(null)
		{
			// NO OP
		}

		/// <summary>
		/// Gets or sets the Table value.
		/// </summary>
		public LueDataPortTableSel Table
		{
			get
			{
				return this.table;
			}
			set
			{
				// An unchanged value returns early so PropertyChanged fires only on a real change.
				if (value == this.Table)
				{
					return;
				}
				
				this.table = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Table"));
			}
		}
		/// <summary>
		/// Gets or sets the Ram value.
		/// </summary>
		public LueRamNum Ram
		{
			get
			{
				return this.ram;
			}
			set
			{
				if (value == this.Ram)
				{
					return;
				}
				
				this.ram = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
			}
		}
		/// <summary>
		/// Gets or sets the IndexStart value.
		/// </summary>
		public ushort IndexStart
		{
			get
			{
				return this.indexStart;
			}
			set
			{
				if (value == this.IndexStart)
				{
					return;
				}
				
				this.indexStart = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("IndexStart"));
			}
		}
		/// <summary>
		/// Gets or sets the IndexEnd value.
		/// </summary>
		public ushort IndexEnd
		{
			get
			{
				return this.indexEnd;
			}
			set
			{
				if (value == this.IndexEnd)
				{
					return;
				}
				
				this.indexEnd = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("IndexEnd"));
			}
		}
		/// <summary>
		/// Gets or sets the Results value.
		/// </summary>
		public BoundedList<DpReadResult> Results
		{
			get
			{
				return this.results;
			}
			set
			{
				// This is a reference comparison, so assigning the same list instance raises no
				// event even if its entries changed.
				if (value == this.Results)
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// The entry bounds are fixed by this first list; a list with other bounds is
				// rejected rather than adopted.
				if (value.MinimumEntries != this.results.MinimumEntries || value.MaximumEntries != this.results.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				
				this.results = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Results"));
			}
		}
		
		/// <summary>
		/// Set the utility object to use the new OltCommunication object.
		/// </summary>
		/// <param name="olt">
		/// OltCommunication object to manage connection to OLT host agent.
		/// </param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Send the message GetLueDpRead and assign the returned values to this object.
		/// </summary>
		public void Get()
		{
			// TryGet only reports errors in its result; this turns them into exceptions.
			this.TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Send the message GetLueDpRead and assign the returned values to this object.
		/// Return a SendResult object that includes the Request and Response message.
		/// No exception is thrown on TimeoutError or other Error.
		/// </summary>
		public GetLueDpReadRequest.SendResult TryGet()
		{
			// The request is built from the current field values, so set Table, Ram and the index
			// range before calling.
			GetLueDpReadRequest request = new GetLueDpReadRequest();
			request.Table = this.Table;
			request.Ram = this.Ram;
			request.IndexStart = this.IndexStart;
			request.IndexEnd = this.IndexEnd;

			GetLueDpReadRequest.SendResult result = request.TrySend(olt);
			// On failure the object keeps its previous values; only a successful response
			// overwrites them.
			if (result.IsSuccess)
			{
				this.Table = result.Response.Table;
				this.Ram = result.Response.Ram;
				this.IndexStart = result.Response.IndexStart;
				this.IndexEnd = result.Response.IndexEnd;
				// The response's list instance itself is adopted, not a copy, so later changes to
				// the response show here.
				this.Results = result.Response.Results;
			}

			return result;
		}

		/// <summary>
		/// Clone: Create a deep copy.
		/// </summary>
		public GetLueDpReadUtil Clone()
		{
			// The clone shares the same OltCommunication connection; only the message data is
			// copied.
			GetLueDpReadUtil clone = new GetLueDpReadUtil(this.olt);
			clone.Table = this.Table;
			clone.Ram = this.Ram;
			clone.IndexStart = this.IndexStart;
			clone.IndexEnd = this.IndexEnd;
			// Results is cloned so that editing the copy's list leaves this one untouched.
			clone.Results = this.Results.Clone();
			
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Tests for equality with another object.
		/// </summary>
		/// <param name="other">The other GetLueDpRead to test.</param>
		/// <returns>True if equal, false if not equal.</returns>
		public bool Equals(GetLueDpReadUtil other)
		{
			if (other == null)
			{
				return false;
			}
			
			// Results are compared entry by entry, not by list reference; the connection is not
			// part of equality.
			return (this.Table.Equals(other.Table)
				&& this.Ram.Equals(other.Ram)
				&& this.IndexStart.Equals(other.IndexStart)
				&& this.IndexEnd.Equals(other.IndexEnd)
				&& this.Results.EntriesEqual(other.Results));
		}

		/// <summary>
		/// Pack utility object into binary data.
		/// </summary>
		/// <param name="writer">BinaryWriter to write data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire order is Table byte, Ram byte, two UInt16 indexes, then each result; Unpack
			// reads in the same order.
			writer.Write((byte)this.Table);
			writer.Write((byte)this.Ram);
			writer.Write(this.IndexStart);
			writer.Write(this.IndexEnd);
			// No count is written before the results, so the reader must infer the entry count
			// from the remaining stream length.
			for (int i = 0; i < this.Results.Count; ++i)
			{
				((PackableBase)this.Results[i]).Pack(writer);
			}
		}

		/// <summary>
		/// Unpack message utility object from binary data.
		/// </summary>
		/// <param name="reader">BinaryReader to read data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any read failure, such as a short stream, is reported with the field name that
				// failed.
				this.Table = (LueDataPortTableSel)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Table");
			}

			try
			{
				this.Ram = (LueRamNum)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Ram");
			}

			try
			{
				this.IndexStart = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("IndexStart");
			}

			try
			{
				this.IndexEnd = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("IndexEnd");
			}

			try
			{
				// Results are cleared first so a repeated Unpack does not append to old entries.
				this.Results.Clear();
				// Read entries until stream is empty.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					DpReadResult newResults = new DpReadResult();
			 		newResults.Unpack(reader);
			 		this.Results.Add(newResults);
				}
			}
			catch (MessageUnpackException e)
			{
				// Only MessageUnpackException is wrapped here; other exceptions from Add or Unpack
				// pass through unchanged.
				throw new MessageUnpackException("Results", e.FailurePath);
			}
		}
	}
}
