using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Keeps the table, RAM, address and four data words for one data-port write, and sends them
    /// over the connection it holds.
    /// </summary>
    public class SetLueDpWriteUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<SetLueDpWriteUtil>
    {
        private OltCommunication olt;

        private LueDataPortTableSel table;
		private LueRamNum ram;
		private UInt16 addr;
		private BoundedList<UInt32> toWrite;
        
        /// <summary>
        /// Instance constructor
        /// </summary>
        public SetLueDpWriteUtil( OltCommunication olt)
        {
            // May be given null by the parameterless constructor; a connection must be set before
            // Set or TrySet is called.
            ReInitializeOltConnection(olt);
            table = LueDataPortTableSel.TableSelBinary;
            ram = LueRamNum.ThirdStageCommonLinearTable;
            addr = 0;
            
            // Built with bounds 4 and 4, and the ToWrite setter only takes lists with these same
            // bounds.
            toWrite = new BoundedList<UInt32>(4, 4);
        }

        /// <summary>
        /// Instance constructor
        /// </summary>
        public SetLueDpWriteUtil()
            : this( (OltCommunication)null )
        {
        }

        /// <summary>
        /// Accessor to get/set the Table
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public LueDataPortTableSel Table
		{
			get
			{ 
				return table;
			}
			set
			{
				// Setting an equal value does nothing and raises no PropertyChanged event.
				if (value == Table)
				{
					return;
				}
				table = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Table"));
			}
		}

        /// <summary>
        /// Accessor to get/set the Ram
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public LueRamNum Ram
		{
			get
			{ 
				return ram;
			}
			set
			{
				if (value == Ram)
				{
					return;
				}
				ram = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
			}
		}

        /// <summary>
        /// Accessor to get/set the Addr
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public UInt16 Addr
		{
			get
			{ 
				return addr;
			}
			set
			{
				if (value == Addr)
				{
					return;
				}
				addr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
			}
		}

        /// <summary>
        /// Accessor to get/set the ToWrite
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public BoundedList<UInt32> ToWrite
		{
			get
			{ 
				return toWrite;
			}
			set
			{
                // Compared by reference, so a different list with the same entries still replaces
                // this one and raises the event.
                if (object.ReferenceEquals(value, ToWrite))
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
                // A list with other bounds is refused so that Pack and Unpack always move exactly
                // four words.
                if (value.MinimumEntries != toWrite.MinimumEntries ||
                    value.MaximumEntries != toWrite.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                toWrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToWrite"));
			}
		}



        /// <summary>
        /// Changes the instance's OltCommunication object.
        /// </summary>
        /// <param name="olt">New OltCommunication</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the message and throws exceptions if any errors occur.
        /// </summary>
        public void Set()
        {
            // TrySet already sends, so this adds only the throw on error and does not send twice.
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// </summary>
        public SetLueDpWriteRequest.SendResult TrySet()
        {
            SetLueDpWriteRequest req = new SetLueDpWriteRequest();
			req.Table = Table;
			req.Ram = Ram;
			req.Addr = Addr;
			// The request shares this list rather than a copy.
			req.ToWrite = ToWrite;
            var result = req.TrySend( olt);
            // Table, Ram and Addr are copied back only on success; ToWrite is never taken from the
            // response.
            if (result.IsSuccess)
            {
				Table = result.Response.Table;
				Ram = result.Response.Ram;
				Addr = result.Response.Addr;
            }
            return result;
        }

        /// <summary>
        /// Clones this object
        /// </summary>
        public SetLueDpWriteUtil Clone()
        {
            SetLueDpWriteUtil cloned = new SetLueDpWriteUtil(olt);
			cloned.Table = Table;
			cloned.Ram = Ram;
			cloned.Addr = Addr;
			// The list is cloned so the copy and the original do not share the same entries.
			cloned.ToWrite = ToWrite.Clone();
            return cloned;
        }

        #region ICloneable Members
        /// <summary>
        /// System.ICloneable interface clone
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable<SetLueDpWriteUtil> Members
        /// <summary>
        /// Checks if the object is equal to this one.
        /// </summary>
        public bool Equals(SetLueDpWriteUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // ToWrite is compared entry by entry, not by reference.
            return (Table.Equals(other.Table) && 
				Ram.Equals(other.Ram) && 
				Addr.Equals(other.Addr) && 
				ToWrite.EntriesEqual(other.ToWrite)
				);
        }

        #endregion

        /// <summary>
        /// Packs the object.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack to.</param>
        public override void Pack(BinaryWriter writer)
        {
			// Wire order is Table byte, Ram byte, 16-bit Addr, then four UInt32 words: 1 + 1 + 2 +
			// 16 = 20 bytes.
			writer.Write((Byte) Table);
			writer.Write((Byte) Ram);
			writer.Write(Addr);
			for(int loop = 0; loop < ToWrite.Count; ++loop)
			{
				writer.Write(ToWrite[loop]);
			}
        }

        /// <summary>
        /// Unpacks the object.
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
			try
			{
				// Each field is read in its own try, so a short stream reports the first field
				// that could not be read.
				Table = (LueDataPortTableSel)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Table");
			}
			try
			{
				Ram = (LueRamNum)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Ram");
			}
			try
			{
				Addr = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Addr");
			}
			try
			{
				// Count stays at four, so exactly four words are read into the current list in
				// place.
				for(int loop = 0; loop < ToWrite.Count; ++loop)
				{
					ToWrite[loop] = reader.ReadUInt32();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ToWrite");
			}
        }
    }
}
