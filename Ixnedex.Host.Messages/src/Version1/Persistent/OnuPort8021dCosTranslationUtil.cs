/*
 * Keeps a local copy of one ONU port's 802.1p CoS translation settings, and raises PropertyChanged
 * when the copy changes. An OltCommunication must be supplied, either through the constructor or
 * ReInitializeOltConnection, before Get or Set is called. TryGet sends a Get request for the
 * current OnuPort and, on success, replaces all three fields with the response. TrySet sends the
 * current fields in a Set request and, on success, takes back only the returned OnuPort. Pack and
 * Unpack use this order: the port label, the reserved byte, a count byte, then each table.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class OnuPort8021dCosTranslationUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPort8021dCosTranslationUtil>
    {
        /// <summary>
        /// This is null after the parameterless constructor, and stays null until
        /// ReInitializeOltConnection assigns a connection.
        /// </summary>
        private OltCommunication olt;

        private PortLabel onuPort;
        private Byte reserved;
        private BoundedList<OnuPortCosTable> tables;

        #region Constructors

        public OnuPort8021dCosTranslationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            onuPort = new PortLabel();
            reserved = 0;
            tables = new BoundedList<OnuPortCosTable>();
        }

        public OnuPort8021dCosTranslationUtil()
            : this(null)
        {
        }
		
		#endregion // Constructors

        #region Fields

	    public PortLabel OnuPort
        {
            get
            {
                return onuPort;
            }
            set
            {
                // An assignment equal by == returns early, so no PropertyChanged event is raised.
                // The null check comes after this test.
                if (value == this.OnuPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                onuPort = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

	    public Byte Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == this.Reserved)
                    return;
                reserved = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

	    /// <summary>
	    /// The count is cast to a byte. In an unchecked context a list of 300 tables would report
	    /// 44 (300 mod 256).
	    /// </summary>
	    public Byte TablesCount
        {
            get
            {
                return (Byte)tables.Count;
            }
        }

	    public BoundedList<OnuPortCosTable> Tables
        {
            get
            {
                return tables;
            }
            set
            {
                if (value == this.Tables)
                    return;
                // Null is rejected, so Tables always refers to a list.
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same entry bounds as the current one. The
                // assignment in TryGet can therefore throw if the response's list has different
                // bounds.
                if (value.MinimumEntries != tables.MinimumEntries ||
                    value.MaximumEntries != tables.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tables = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
            }
        }
		
		#endregion // Fields

        #region Microtransactions

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
		public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOnuPort8021dCosTranslationRequest.SendResult TryGet()
        {
            GetOnuPort8021dCosTranslationRequest request = new GetOnuPort8021dCosTranslationRequest();
            // The request shares this object's PortLabel instance instead of a clone.
            request.OnuPort = this.OnuPort;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The values are assigned through the setters, so PropertyChanged fires only for
                // values that actually changed.
                OnuPort = result.Response.OnuPort;
                Reserved = result.Response.Reserved;
                Tables = result.Response.Tables;
            }
            return result;
        }
        
		public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetOnuPort8021dCosTranslationRequest.SendResult TrySet()
        {
            SetOnuPort8021dCosTranslationRequest request = new SetOnuPort8021dCosTranslationRequest();
            request.OnuPort = this.OnuPort;
            request.Reserved = this.Reserved;
            // The request uses the same Tables list object that this instance holds.
            request.Tables = this.Tables;

            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // A Set reply is used only for its ID field. Reserved and Tables keep the values
                // that were sent.
                OnuPort = result.Response.OnuPort;
            }
            return result;
        }

        #endregion // Microtransactions

        #region Misc

        public OnuPort8021dCosTranslationUtil Clone()
        {
            // The clone shares the same OLT connection, but gets its own copies of the port label
            // and the tables.
            OnuPort8021dCosTranslationUtil clone = new OnuPort8021dCosTranslationUtil(this.olt);
            clone.OnuPort = OnuPort.Clone();
            clone.Reserved = Reserved;
            clone.Tables = Tables.Clone();
            return clone;
        }
        
		Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region IEquatable<OnuPort8021dCosTranslationUtil> Members

        /// <summary>
        /// Returns true only when OnuPort, Reserved and the table entries all match. Tables are
        /// compared entry by entry with EntriesEqual, not by reference.
        /// </summary>
        public bool Equals(OnuPort8021dCosTranslationUtil other)
        {
            if (other == null)
            {
                return false;
            }
            if(OnuPort.Equals(other.OnuPort))
            {
                if(Reserved.Equals(other.Reserved))
                {
                    return Tables.EntriesEqual(other.Tables);
                }
            }
            return false;
        }

        #endregion // IEquatable<OnuPort8021dCosTranslationUtil> Members

        #endregion // Misc

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            writer.Write(Reserved);
            // The one-byte count goes ahead of the entries. A reader depends on it to know how
            // many tables to read.
            writer.Write(TablesCount);
            for (Int32 i = 0; i < Tables.Count; i++)
            {
                Tables[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a failure is reported under that field's
            // name. A nested FailurePath from the port label is kept.
            try
            {
                OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("OnuPort", ex.FailurePath);
            }
            try
            {
                Reserved = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
			Byte tablesCount = 0;
			try 
			{
				tablesCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TablesCount");
			}
			try 
			{
			// The existing list is cleared and refilled in place, so no PropertyChanged event
			// fires for Tables. A count of 0 leaves the list empty.
			Tables.Clear();
            while (Tables.Count < tablesCount)
            {
                OnuPortCosTable newTables = new OnuPortCosTable();
                newTables.Unpack(reader);
                Tables.Add(newTables);
            }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped with the field name. Exceptions of any
                // other type propagate unchanged.
                throw new MessageUnpackException("Tables", ex.FailurePath);
            }
        }

        #endregion // IPackable Members
    }
}
