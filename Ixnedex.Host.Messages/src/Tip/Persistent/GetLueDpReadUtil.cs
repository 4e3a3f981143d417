using System.IO;
using System.ComponentModel;
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A class for performing length checking and default values
	/// </summary>
	public class GetLueDpReadUtil : PackableNotifyBase, ICloneable, IEquatable<GetLueDpReadUtil>
	{
		OltCommunication olt;
        LueDataPortTableSel table;
        LueRamNum ram;
        ushort indexStart;
        ushort indexEnd;
        BoundedList<DpReadResult> results;
		
		/// <summary>
		/// Creates a new GetLueDpReadUtil
		/// </summary>
		/// <param name="olt">The connection to use to send messages</param>
		public GetLueDpReadUtil(OltCommunication olt)
		{
            // Null is accepted here, but Get and TryGet need a connection set before they are
            // called.
            ReInitializeOltConnection(olt);
            // Default request values: a TableSelBinary table, a ThirdStageCommonLinearTable RAM,
            // and an index range of 0 to 0.
            table = LueDataPortTableSel.TableSelBinary;
            ram = LueRamNum.ThirdStageCommonLinearTable;
            indexStart = 0;
            indexEnd = 0;
            results = new BoundedList<DpReadResult>();
		}
		
		/// <summary>
		/// Creates a new GetLueDpReadUtil with no connection
		/// </summary>
		public GetLueDpReadUtil() : this(null){}
		
		/// <summary>
		/// Gets / sets Table
		/// </summary>
        public LueDataPortTableSel Table
		{
			get { return table; }
			set
			{
				// Setting the same value again raises no PropertyChanged event.
				if(value == Table)
					return;
				
				table = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Table"));
			}
		}

		/// <summary>
		/// Gets / sets Ram
		/// </summary>
        public LueRamNum Ram
		{
			get { return ram; }
			set
			{
				if(value == Ram)
					return;
				
				ram = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
			}
		}

		/// <summary>
		/// Gets / sets IndexStart
		/// </summary>
		public ushort IndexStart
		{
			get { return indexStart; }
			set
			{
				if(value == IndexStart)
					return;
				
				indexStart = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IndexStart"));
			}
		}

		/// <summary>
		/// Gets / sets IndexEnd
		/// </summary>
		public ushort IndexEnd
		{
			get { return indexEnd; }
			set
			{
				if(value == IndexEnd)
					return;
				
				indexEnd = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IndexEnd"));
			}
		}

		/// <summary>
		/// Gets / sets Results
		/// </summary>
		public BoundedList<DpReadResult> Results
		{
			get { return results; }
			set
			{
				// Assigning the same list instance again is a no-op and raises no event.
				if((object)value == Results)
					return;
				
				if((object)value == null)
					throw new ArgumentNullException();
				
				// A replacement list must keep the current entry bounds, so the limits set at
				// construction can never change through this setter.
				if(value.MinimumEntries != results.MinimumEntries
					|| value.MaximumEntries != results.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				results = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Results"));
			}
		}

        /// <summary>
        /// Changes which OLT to send messages to
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
		/// Sends the get message, throws exceptions if something goes wrong.
		/// Updates the properties of the class to match the reply.
		/// Requires you to set an olt connection.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the get message.
		/// Updates the properties of the class to match the reply.
		/// Requires you to set an olt connection.
		/// </summary>
		public GetLueDpReadRequest.SendResult TryGet()
		{
			// Only the four ID fields go into the request; Results are filled only from the reply.
			GetLueDpReadRequest request = new GetLueDpReadRequest();
            request.Table = Table;
            request.Ram = Ram;
            request.IndexStart = IndexStart;
            request.IndexEnd = IndexEnd;

			GetLueDpReadRequest.SendResult result = request.TrySend(olt);
			// On failure the properties keep their previous values, and the caller must check the
			// returned result.
			if(result.IsSuccess)
			{
                Table = result.Response.Table;
                Ram = result.Response.Ram;
                IndexStart = result.Response.IndexStart;
                IndexEnd = result.Response.IndexEnd;
                // The response's list instance is adopted, not copied, so later changes to either
                // object are seen by both.
                Results = result.Response.Results;
			}
            return result;
		}
		
		/// <summary>
		/// Does a deep copy to create a new instance of GetLueDpReadUtil
		/// </summary>
		public GetLueDpReadUtil Clone()
		{
			// The clone shares the same connection object; only the list is copied.
			GetLueDpReadUtil clone = new GetLueDpReadUtil(olt);

			clone.Table = Table;
			clone.Ram = Ram;
			clone.IndexStart = IndexStart;
			clone.IndexEnd = IndexEnd;
			// Results are cloned so that editing the clone's list leaves this instance's list
			// unchanged.
			clone.Results = Results.Clone();
			
			return clone;
		}
		
		/// <summary>
		/// Does a deep copy to create a new instance of GetLueDpReadUtil
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Checks to see if another GetLueDpReadUtil is the equal to this instance.
		/// </summary>
		public bool Equals(GetLueDpReadUtil other)
		{
			if(other == null)
				return false;
			
			// Results are compared entry by entry, not by reference.
			return (Table.Equals(other.Table)
				&& Ram.Equals(other.Ram)
				&& IndexStart.Equals(other.IndexStart)
				&& IndexEnd.Equals(other.IndexEnd)
				&& Results.EntriesEqual(other.Results));
			
			//Ignoring olt connection
		}
		
		/// <summary>
		/// Packs in GetLueDpReadUtil to a binary form for network transmission.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
            // Wire layout: Table byte, Ram byte, IndexStart UInt16, IndexEnd UInt16, then the
            // results with no count. For example, three results take 6 bytes plus three packed
            // results.
            writer.Write((byte)Table);
            writer.Write((byte)Ram);
            writer.Write(IndexStart);
            writer.Write(IndexEnd);
			// No count is written, so the reader infers the number of results from the bytes that
			// remain.
			for(int i = 0; i < Results.Count; i++)
			{
				Results[i].Pack(writer);
			}
		}
		
		/// <summary>
		/// Unpacks in GetLueDpReadUtil from binary data
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is read in its own try, so a failure reports the field that could not be
			// read.
			try
			{
				Table = (LueDataPortTableSel)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Table");
			}
			try
			{
				Ram = (LueRamNum)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Ram");
			}
			try
			{
				IndexStart = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("IndexStart");
			}
			try
			{
				IndexEnd = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("IndexEnd");
			}
			try
			{
				Results.Clear();
				// Every byte left in the stream is taken as results, so this list must come last
				// and the stream must hold only this message.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
				    DpReadResult default_Results = new DpReadResult();
					default_Results.Unpack(reader);
					Results.Add(default_Results);
				}
			}
			catch(MessageUnpackException e)
			{
				// Only MessageUnpackException is caught here, so any other exception from this
				// loop reaches the caller unwrapped.
				throw new MessageUnpackException("Results", e.FailurePath);
			}

		}		
	}
}
