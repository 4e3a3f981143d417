/*
 * Response half of the exchange: it holds a port label, a default priority byte, a reserved byte
 * and a bounded list of OnuPortPriMapping entries. It writes them to the wire in that order and
 * reads them back the same way, with a one-byte entry count just before the list. TablesCount is
 * computed from the list, so the count written by Pack is never stored apart from the entries.
 * Clone and ToSetRequest copy every field, cloning the port label and the list rather than handing
 * over this message's instances.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Messages

    /// <summary>
    /// A GetOnuPortFrameEnqueuingMapResponse is the response associated with the
    /// GetOnuPortFrameEnqueuingMapRequest message.
    /// </summary>
    public sealed class GetOnuPortFrameEnqueuingMapResponse : PackableBase, IMessageResponse, IEquatable<GetOnuPortFrameEnqueuingMapResponse>
    {
        #region Instance variables

        /// <summary>
        /// onuPort and tables are never null: the constructor creates both, and their setters
        /// reject null.
        /// </summary>
        private PortLabel onuPort;
        private byte defaultPri;
        private byte reserved;
        private BoundedList<OnuPortPriMapping> tables;

        #endregion

        #region Constructors

        public GetOnuPortFrameEnqueuingMapResponse()
        {
            onuPort = new PortLabel();
            defaultPri = 0;
            reserved = 0;
            tables = new BoundedList<OnuPortPriMapping>();
        }

        #endregion

        #region Properties

        public PortLabel OnuPort
        {
            get
            {
                return onuPort;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onuPort = value;
            }
        }
            
        public byte DefaultPri
        {
            get
            {
                return defaultPri;
            }
            set
            {
                defaultPri = value;
            }
        }
            
        public byte Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                reserved = value;
            }
        }
            
        public byte TablesCount
        {
            get
            {
                // The wire count is one byte, so only lists of 0 to 255 entries round-trip through
                // Pack and Unpack. For example, 3 entries read 3.
                return (byte)Tables.Count;
            }
        }
            
        public BoundedList<OnuPortPriMapping> Tables
        {
            get
            {
                return tables;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The replacement list must have the same bounds as the current one, so the limits
                // of the list built in the constructor carry over to every list assigned later.
                if (value.MinimumEntries != tables.MinimumEntries ||
                    value.MaximumEntries != tables.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                else
                {
                    tables = value;
                }
            }
        }

        #endregion

        #region Superclass overrides

        #region IMessagePart implementation
        
        ushort IMessagePart.MessageID
        {
            get
            {
                return 197;
            }
        }

        #endregion

        #endregion

        #region IndividualImplementations

		#region Comparison and cloning methods

        public bool Equals(GetOnuPortFrameEnqueuingMapResponse other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                if(!this.OnuPort.Equals(other.OnuPort))
                {
                    return false;
                }
                if(!this.DefaultPri.Equals( other.DefaultPri))
                {
                    return false;
                }
                if(!this.Reserved.Equals( other.Reserved))
                {
                    return false;
                }
                // The lists are compared entry by entry with EntriesEqual rather than by
                // reference.
                if(!this.Tables.EntriesEqual( other.Tables))
                {
                    return false;
                }
                
                return true;
            }
        }
		#region Pack/Unpack

		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.OnuPort.Pack(writer);
			writer.Write(this.DefaultPri);
			writer.Write(this.Reserved);
			// The count byte is written before the entries so that Unpack knows how many to read.
			writer.Write( this.TablesCount);
			for(int _itemIndex = 0; _itemIndex < this.Tables.Count; _itemIndex++)
			{
				this.Tables[_itemIndex].Pack(writer);
			}
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.OnuPort.Unpack(reader);
			this.DefaultPri = reader.ReadByte();
			this.Reserved = reader.ReadByte();
			// The list is cleared before reading, so unpacking into a reused message replaces old
			// entries instead of appending to them. For example, a count byte of 2 reads exactly
			// two mappings, and 0 leaves the list empty.
			byte tableCount = reader.ReadByte();
			this.Tables.Clear();
			while( this.Tables.Count < tableCount)
			{
				// A new mapping object is created for each entry, so no two list items share an
				// instance.
				OnuPortPriMapping newTables = new OnuPortPriMapping();
				newTables.Unpack(reader);
				this.Tables.Add(newTables);
			}
		}

		#endregion // Pack/Unpack

        public int GetByteLength()
        {
            int length = 0;
            
            // Mirrors Pack: the label's length, three single bytes, then each mapping's own
            // length. For example, a label of L bytes and two mappings of M bytes each give L + 3
            // + 2M.
            length += this.OnuPort.GetByteLength();
            length += 1;        //DefaultPri
            length += 1;        //Reserved
            length += 1;        //TablesCount
            for(int Tablesindex = 0; Tablesindex < this.Tables.Count; Tablesindex++)
            {
                length += this.Tables[Tablesindex].GetByteLength();
            }
            
            return length;
        }
        
        public GetOnuPortFrameEnqueuingMapResponse Clone()
        {
            GetOnuPortFrameEnqueuingMapResponse message = new GetOnuPortFrameEnqueuingMapResponse();
        
            message.OnuPort = this.OnuPort.Clone();
            message.DefaultPri = this.DefaultPri;
            message.Reserved = this.Reserved;
            // Goes through the Tables setter, so the cloned list must keep the original's
            // MinimumEntries and MaximumEntries or this throws ArgumentException.
            message.Tables = this.Tables.Clone();
            
            return message;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        #endregion

        public SetOnuPortFrameEnqueuingMapRequest ToSetRequest()
        {
            SetOnuPortFrameEnqueuingMapRequest result = new SetOnuPortFrameEnqueuingMapRequest();

            // The port label is cloned so the Set request does not hold this response's label
            // instance.
            result.OnuPort = this.OnuPort.Clone();
            result.DefaultPri = this.DefaultPri;
            result.Reserved = this.Reserved;
            result.Tables = this.Tables.Clone();
            
            return result;
        }
        
        #endregion
    }

    #endregion
}
