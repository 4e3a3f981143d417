using System;
using System.Collections.Generic;

using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	
	/// <summary>
	/// Request for message 333, which writes exactly four 32-bit words to one LUE data port
	/// address.
	/// </summary>
	public class SetLueDpWriteRequest : PackableNotifyBase,  IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetLueDpWriteRequest>
	{
		private LueDataPortTableSel table;
		private LueRamNum ram;
		private ushort addr;
		private BoundedList<uint> toWrite;

		///<summary>
		///Constructor to initialize all values with their defaults
		///</summary>
		public SetLueDpWriteRequest()
        {
			this.table = LueDataPortTableSel.TableSelBinary;
			this.ram = LueRamNum.ThirdStageCommonLinearTable;
			this.addr = 0;
			// The list is bounded to exactly four entries, so the payload always holds four words.
			this.toWrite = new BoundedList<uint>(4, 4);
		}
		
		///<summary>
		///Constructor to set all values on initialization
		///</summary>
		public SetLueDpWriteRequest(
			LueDataPortTableSel table,
			LueRamNum ram,
			ushort addr,
			System.Collections.Generic.IList<uint> toWrite) : this()
		{
			this.Table = table;
			this.Ram = ram;
			this.Addr = addr;
			// Fills the existing four-entry list instead of replacing it, so the 4/4 bounds still
			// apply.
			this.ToWrite.SetEntries(toWrite);
		}
		
         /// <summary>
         /// LUE table to write to
         /// </summary>
        public LueDataPortTableSel Table
        {
            get { return this.table; }
			set
			{
				if ( value == this.Table ) return;
                this.table = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Table"));
			}
        }

         /// <summary>
         /// LUE RAM to write to
         /// </summary>
        public LueRamNum Ram
        {
            get { return this.ram; }
			set
			{
				if ( value == this.Ram ) return;
                this.ram = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ram"));
			}
        }

         /// <summary>
         /// Address to write to
         /// </summary>
        public ushort Addr
        {
            get { return this.addr; }
			set
			{
				if ( value == this.Addr ) return;
                this.addr = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Addr"));
			}
        }

         /// <summary>
         /// Data to write
         /// </summary>
        public BoundedList<uint> ToWrite
        {
            get { return this.toWrite; }
			set
			{
				if ( value == this.ToWrite ) return;
				if (value == null) throw new ArgumentNullException();
				// Only a list with the same 4/4 bounds may replace the current one, so
				// GetByteLength and Unpack stay correct.
				if (value.MinimumEntries != toWrite.MinimumEntries
					|| value.MaximumEntries != toWrite.MaximumEntries )
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.toWrite = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ToWrite"));
			}
        }

		///<summary>
		///The Message ID for SetLueDpWriteRequest can be found in the associated Descriptor class
		///</summary>
		ushort IMessagePart.MessageID { get { return 333; } }
		
		///<summary>
		///Serializes this message and attempts to send it. See Send.
		///</summary>
		public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetLueDpWriteResponse()));
		}
		
		///<summary>
		///Serializes this message and attempts to send it. Throws
		///exceptions on failure.
		///</summary>
		public SendResult Send(OltCommunication olt)
        {
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Serializes this message and attempts to send it. See Send.
		///</summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetLueDpWriteResponse(), timeout));
        }
		
		///<summary>
		///Serializes this message and attempts to send it with a given timeout. Throws
		///exceptions on failure.
		///</summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Serializes this message and attempts to send it. See Send.
		///</summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetLueDpWriteResponse(), timeoutMs));
        }
		
		///<summary>
		///Serializes this message and attempts to send it with a given timeout. Throws
		///exceptions on failure.
		///</summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
        {
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Compares this message with another SetLueDpWriteRequest to determine
		///</summary>
		public bool Equals( SetLueDpWriteRequest other )
		{
			if ( other == null )
				return false;
			if(!this.Table.Equals(other.Table)) return false;
			if(!this.Ram.Equals(other.Ram)) return false;
			if(!this.Addr.Equals(other.Addr)) return false;
			// Compares list contents by entry, not by reference, so a cloned list still counts as
			// equal.
			if(!this.ToWrite.EntriesEqual(other.ToWrite)) return false;
			return true;
		}
		
		///<summary>
		///Packs the message into a BinaryWriter designed to take input bytes
		///from client to server
		///</summary>
		public override void Pack( BinaryWriter writer )
		{
			           // Wire order is Table byte, Ram byte, Addr as a little-endian UInt16 from
			           // BinaryWriter, then the words; Unpack must read in the same order.
			           writer.Write( (byte)this.Table );
           writer.Write( (byte)this.Ram );
           writer.Write( this.Addr );
// Writes every entry, four uint values, making 16 bytes.
for(int i = 0; i < ToWrite.Count; i++) { writer.Write( this.ToWrite[i] ); }		
		}
		
		///<summary>
		///Reads a byte stream into the message structure
		///</summary>
		public override void Unpack( BinaryReader reader )
		{
			            try { this.Table = (LueDataPortTableSel)reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("Table"); }
            try { this.Ram = (LueRamNum)reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("Ram"); }
            try { this.Addr = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Addr"); }
// Reads in place as many words as the list already holds, which is four, and never resizes it.
for(int i = 0; i < ToWrite.Count; i++) { try { this.ToWrite[i] = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("ToWrite"); } }

		}

		///<summary>
		///Returns the length of the byte stream when this message is packed
		///</summary>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			 bytes++;
			 bytes++;
			 bytes += 2;
			// Four 32-bit words: 4 × 4 = 16. The total is 1 + 1 + 2 + 16 = 20 bytes.
			bytes += 16;
			return bytes;
		}

		///<summary>
		///Create a copy of this SetLueDpWriteRequest
		///</summary>
		public SetLueDpWriteRequest Clone()
		{
			SetLueDpWriteRequest clone = new SetLueDpWriteRequest();
			
			clone.Table = Table;
			
			clone.Ram = Ram;
			
			clone.Addr = Addr;
			
			// Cloning the list keeps the copy from sharing entries with this request; it also
			// passes the bounds check in the setter.
			clone.ToWrite = ToWrite.Clone();
			
			return clone;
		}
		///<summary>
		///Clones this message to the new inteface
		///</summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		
        /// <summary>
        /// Describes the result of a "Try" send. If this message is sucessful, all
		/// fields are non-null.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
			/// <summary>
			/// Table, Ram and Addr are the ID fields. A successful reply that echoes a different
			/// one throws IDFieldMismatchException right here.
			/// </summary>
			internal SendResult(SendMessageResponse result)
                : base(result)
            {
				// Check ID fields for equality
				if ( base.IsSuccess )
				{
					if ( !this.Request.Table.Equals(this.Response.Table) )
						throw new IDFieldMismatchException( string.Format("ID field mismatch! Table value was {0}, is now {1}", this.Request.Table, this.Response.Table ) );
					if ( !this.Request.Ram.Equals(this.Response.Ram) )
						throw new IDFieldMismatchException( string.Format("ID field mismatch! Ram value was {0}, is now {1}", this.Request.Ram, this.Response.Ram ) );
					if ( !this.Request.Addr.Equals(this.Response.Addr) )
						throw new IDFieldMismatchException( string.Format("ID field mismatch! Addr value was {0}, is now {1}", this.Request.Addr, this.Response.Addr ) );
				}
			}

            /// <summary>
            /// The request sent to the OLT
            /// </summary>
            public new SetLueDpWriteRequest Request
            {
                get { return (SetLueDpWriteRequest)base.Request; }
            }

            /// <summary>
            /// The response sent back from the OLT. Will be null if the request was not successful.
            /// </summary>
            public new SetLueDpWriteResponse Response
            {
                get { return (SetLueDpWriteResponse)base.Response; }
            }
        }
	}
	
	/// <summary>
	/// Reply for message 333 that echoes only the three ID fields and none of the written data.
	/// </summary>
	public class SetLueDpWriteResponse : PackableNotifyBase,  IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetLueDpWriteResponse>
	{
		private LueDataPortTableSel table;
		private LueRamNum ram;
		private ushort addr;

		///<summary>
		///Constructor to initialize all values with their defaults
		///</summary>
		public SetLueDpWriteResponse()
        {
			this.table = LueDataPortTableSel.TableSelBinary;
			this.ram = LueRamNum.ThirdStageCommonLinearTable;
			this.addr = 0;
		}
		
         /// <summary>
         /// LUE table to write to
         /// </summary>
        public LueDataPortTableSel Table
        {
            get { return this.table; }
			set
			{
				if ( value == this.Table ) return;
                this.table = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Table"));
			}
        }

         /// <summary>
         /// LUE RAM to write to
         /// </summary>
        public LueRamNum Ram
        {
            get { return this.ram; }
			set
			{
				if ( value == this.Ram ) return;
                this.ram = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ram"));
			}
        }

         /// <summary>
         /// Address to write to
         /// </summary>
        public ushort Addr
        {
            get { return this.addr; }
			set
			{
				if ( value == this.Addr ) return;
                this.addr = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Addr"));
			}
        }

		///<summary>
		///The Message ID for SetLueDpWriteRequest can be found in the associated Descriptor class
		///</summary>
		ushort IMessagePart.MessageID { get { return 333; } }

		///<summary>
		///Compares this message with another SetLueDpWriteResponse to determine
		///</summary>
		public bool Equals( SetLueDpWriteResponse other )
		{
			if ( other == null )
				return false;
			if(!this.Table.Equals(other.Table)) return false;
			if(!this.Ram.Equals(other.Ram)) return false;
			if(!this.Addr.Equals(other.Addr)) return false;
			return true;
		}
		
		///<summary>
		///Packs the message into a BinaryWriter designed to take input bytes
		///from client to server
		///</summary>
		public override void Pack( BinaryWriter writer )
		{
			           writer.Write( (byte)this.Table );
           writer.Write( (byte)this.Ram );
           writer.Write( this.Addr );
		}
		
		///<summary>
		///Reads a byte stream into the message structure
		///</summary>
		public override void Unpack( BinaryReader reader )
		{
			            try { this.Table = (LueDataPortTableSel)reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("Table"); }
            try { this.Ram = (LueRamNum)reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("Ram"); }
            try { this.Addr = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Addr"); }
		}

		///<summary>
		///Returns the length of the byte stream when this message is packed
		///</summary>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			 bytes++;
			 bytes++;
			 bytes += 2;
			// 1 + 1 + 2 = 4 bytes: Table, Ram and Addr.
			return bytes;
		}

		///<summary>
		///Create a copy of this SetLueDpWriteResponse
		///</summary>
		public SetLueDpWriteResponse Clone()
		{
			SetLueDpWriteResponse clone = new SetLueDpWriteResponse();
			
			clone.Table = Table;
			
			clone.Ram = Ram;
			
			clone.Addr = Addr;
			
			return clone;
		}
		///<summary>
		///Clones this message to the new inteface
		///</summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		
	}

	class SetLueDpWriteDescriptor : MessageDescriptor
	{
		public SetLueDpWriteDescriptor() :
			base(
				typeof(SetLueDpWriteRequest),
				typeof(SetLueDpWriteResponse),
				333,
				"SetLueDpWrite",
				"Set Lue Dp Write",
				"Write to an LUE data port",
				Categories.Developer)
		{ }

		/// <summary>
		/// NoConverter is combined with the default options, which fits the empty converter lists
		/// below.
		/// </summary>
		public override MessageOptions Options
		{
			get
			{
				return (MessageOptions.Default)
					| ( MessageOptions.NoConverter );
			}
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				};
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new SetLueDpWrite_IDField_TableFieldDescriptor(),
				new SetLueDpWrite_IDField_RamFieldDescriptor(),
				new SetLueDpWrite_IDField_AddrFieldDescriptor(),
				new SetLueDpWrite_Request_ToWriteFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new SetLueDpWrite_IDField_TableFieldDescriptor(),
				new SetLueDpWrite_IDField_RamFieldDescriptor(),
				new SetLueDpWrite_IDField_AddrFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new SetLueDpWrite_IDField_TableFieldDescriptor(),
				new SetLueDpWrite_IDField_RamFieldDescriptor(),
				new SetLueDpWrite_IDField_AddrFieldDescriptor(),
				new SetLueDpWrite_Request_ToWriteFieldDescriptor(),
			};
		}

		/// <summary>
		/// ToWrite is absent here because the reply carries only the ID fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new SetLueDpWrite_IDField_TableFieldDescriptor(),
				new SetLueDpWrite_IDField_RamFieldDescriptor(),
				new SetLueDpWrite_IDField_AddrFieldDescriptor(),
			};
		}
	}

}
