/*
 * Holds and serializes the OLT's reply to the Get ONU port 802.1p CoS translation request: the
 * port, a reserved byte and a bounded list of OnuPortCosTable entries. The base class owns these
 * fields, their change notification, equality and the wire layout. That layout is OnuPort,
 * Reserved, a one-byte table count, then each table in order. The derived response adds the
 * message ID, cloning and ToSetRequest, which copies the received values into a Set request so
 * they can be written back to the OLT.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuPort8021pCosTranslationResponseBase : PackableNotifyBase, IEquatable<GetOnuPort8021pCosTranslationResponseBase>
    {
        private Utilities.PortLabel onuPort;
        private Byte reserved;
        private BoundedList<OnuPortCosTable> tables;

        // Constructors
        public GetOnuPort8021pCosTranslationResponseBase()
        {
       this.onuPort = new Utilities.PortLabel();
       this.reserved = 0;
       // The list created here fixes the MinimumEntries and MaximumEntries that every later Tables
       // assignment must match.
       this.tables = new BoundedList<OnuPortCosTable>();
        }

        /// <summary>
        /// Both convenience constructors append to the list made by this() instead of replacing it,
        /// so the bounds from the parameterless constructor stay in force.
        /// </summary>
        public GetOnuPort8021pCosTranslationResponseBase(Utilities.PortLabel onuPort, Byte reserved, IEnumerable<OnuPortCosTable> tables): this()
        {
       this.OnuPort = onuPort;
       this.Reserved = reserved;
       this.Tables.AddRange(tables);
        }

        public GetOnuPort8021pCosTranslationResponseBase(Utilities.PortLabel onuPort, Byte reserved, params OnuPortCosTable[] tables): this()
        {
       this.OnuPort = onuPort;
       this.Reserved = reserved;
       this.Tables.AddRange(tables);
        }

        // OnuPort: Type: PortLabel
        // The ONU port upon which to matter.

        public Utilities.PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                // Assigning the current value does nothing and raises no event; otherwise null
                // throws ArgumentNullException.
                if (value == this.OnuPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.onuPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        // Reserved: Type: Byte
        // Reserved field -- do not set

        public Byte Reserved
        {
            get { return this.reserved; }
            set
            {
                if (value == this.Reserved) { return; }
                this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        // TablesCount: Type: uint8
        // FieldType: CountField
        public Byte TablesCount { get { return ((Byte)(this.Tables.Count)); } }

        // Tables: Type: List<OnuPortCosTable>
        // Priority mapping tables

        public BoundedList<OnuPortCosTable> Tables
        {
            get { return this.tables; }
            set
            {
                // A replacement list must be non-null and declare the same MinimumEntries and
                // MaximumEntries as the current one, or ArgumentException is thrown. Lists
                // assigned from Tables.Clone() in Clone and ToSetRequest must meet this too.
                if (value == this.Tables) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != this.tables.MinimumEntries || value.MaximumEntries != this.tables.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                this.tables = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
            }
        }

        public bool Equals(GetOnuPort8021pCosTranslationResponseBase other)
        {
            if ((object)other == null) return false;

       if (!(OnuPort.Equals(other.OnuPort))) return false;
       if (!(Reserved.Equals(other.Reserved))) return false;
       // Tables are compared entry by entry through EntriesEqual, not by list identity.
       if (!(Tables.EntriesEqual(other.Tables))) return false;

       return true;
        }

        /// <summary>
        /// The count byte comes from TablesCount, which is derived from the list, so it is taken
        /// from the same list whose tables are written after it.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
       this.OnuPort.Pack(writer);
       writer.Write(this.Reserved);
       writer.Write(this.TablesCount);
       for (int index1 = 0; index1 < this.Tables.Count; index1++)
           this.Tables[index1].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
         this.OnuPort.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("OnuPort");
            }
            try
            {
         this.Reserved = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
            // The count read from the stream lives only in this local, because TablesCount stays
            // derived from the list. The loop adds tables until the list reaches that count, so a
            // count of 0 leaves Tables empty.
            Byte _TablesCount = 0;
            try
            {
         _TablesCount = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TablesCount");
            }
            // Only a MessageUnpackException raised while reading a table is caught and rewrapped
            // under "Tables" with the inner FailurePath kept; exceptions of other types pass
            // through unchanged.
            try
            {
         // Clearing first means unpacking into an object that already holds tables replaces them
         // instead of appending to them.
         this.Tables.Clear();
         while(this.Tables.Count < _TablesCount)
         {
             OnuPortCosTable value = new OnuPortCosTable();
             value.Unpack(reader);
             this.Tables.Add(value);
         }
            }
            catch(MessageUnpackException innerError)
            {
                throw new MessageUnpackException("Tables", innerError.FailurePath);
            }
        }

        /// <summary>
        /// Size is a fixed 10-byte header plus 17 bytes per table; with 3 tables that is 8 + 1 + 1
        /// + 3 × 17 = 61. The 8 and the 17 must match what PortLabel and OnuPortCosTable pack.
        /// </summary>
        public virtual int GetByteLength()
        {
       int length = 0;
       length += 8; // OnuPort
       length += 1; // Reserved
       length += 1; // Count field for Tables
       length += 17 * this.Tables.Count;
       return length;
        }
    }
    
    public class GetOnuPort8021pCosTranslationResponse : GetOnuPort8021pCosTranslationResponseBase, IMessageResponse, IEquatable<GetOnuPort8021pCosTranslationResponse>, ICloneable
    {
        // IMessagePart
        UInt16 IMessagePart.MessageID { get { return 0xc7; } }

        // Constructors
        public GetOnuPort8021pCosTranslationResponse()
        {
        }

        // Equality
        public bool Equals(GetOnuPort8021pCosTranslationResponse other)
        {
            // No explicit null check is needed here, because base.Equals returns false for null.
            return base.Equals(other);
        }

        // Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        // Miscellaneous methods
        public new GetOnuPort8021pCosTranslationResponse Clone()
        {
            // Each field goes through its setter, so the cloned Tables must have the same bounds
            // as the new object's default list.
            GetOnuPort8021pCosTranslationResponse temp = new GetOnuPort8021pCosTranslationResponse();
       temp.OnuPort = this.OnuPort.Clone();
       temp.Reserved = this.Reserved;
       temp.Tables = this.Tables.Clone();
       return temp;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The descriptor's response converter uses this. The Set request gets the same OnuPort,
        /// Reserved and Tables values, with OnuPort and Tables taken through Clone rather than
        /// shared.
        /// </summary>
        public SetOnuPort8021pCosTranslationRequest ToSetRequest()
        {
            SetOnuPort8021pCosTranslationRequest result = new SetOnuPort8021pCosTranslationRequest();
       result.OnuPort = this.OnuPort.Clone();
       result.Reserved = this.Reserved;
       result.Tables = this.Tables.Clone();
       return result;
        }
    }
}
