/*
 * Keeps a local copy of one ONU port's 802.1p CoS translation settings and synchronizes it with an
 * OLT. The caller sets OnuPort first. Get then sends a Get request for that port and, on success,
 * copies back OnuPort, Reserved and Tables. Set sends a Set request built from the current
 * OnuPort, Reserved and Tables, and takes back only OnuPort. The OLT connection is held in a
 * field, supplied at construction or later through ReInitializeOltConnection, and takes no part in
 * equality, cloning of values or packing. Pack and Unpack use the same byte layout as the Get
 * response.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OnuPort8021pCosTranslationUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPort8021pCosTranslationUtil>
    {
        /// <summary>
        /// This is null after the parameterless constructor, and ReInitializeOltConnection is the
        /// only way to set it afterwards.
        /// </summary>
        private OltCommunication olt;

        private Utilities.PortLabel onuPort;
        private Byte reserved;
        private BoundedList<OnuPortCosTable> tables;

        /// <summary>
        /// Creates a new OnuPort8021pCosTranslationUtil object
        /// </summary>
        /// <param name="olt">Olt connection to use</param>
        public OnuPort8021pCosTranslationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
       this.onuPort = new Utilities.PortLabel();
       this.reserved = 0;
       // The empty list built here sets the MinimumEntries and MaximumEntries that any later
       // Tables assignment must match, including the one in TryGet.
       this.tables = new BoundedList<OnuPortCosTable>();
        }

        /// <summary>
        /// Creates a new OnuPort8021pCosTranslationUtil object
        /// </summary>
        public OnuPort8021pCosTranslationUtil() : this(null)
        {
        }

        public Utilities.PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                if (value == this.OnuPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.onuPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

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

        public Byte TablesCount { get { return ((Byte)(this.Tables.Count)); } }

        public BoundedList<OnuPortCosTable> Tables
        {
            get { return this.tables; }
            set
            {
                // Same rules as on the response: assigning the same instance does nothing, null
                // throws, and a list with different bounds throws ArgumentException.
                if (value == this.Tables) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != this.tables.MinimumEntries || value.MaximumEntries != this.tables.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                this.tables = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
            }
        }

        /// <summary>
        /// Points the utility to a new OLT connection.
        /// </summary>
        /// <param name="olt">New OLT connection to use for subsequent get/set operations</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the connection without any check, so a null here is stored as is.
            this.olt = olt;
        }

        /// <summary>
        /// Gets current property values from the OLT
        /// Throws exception on failure
        /// </summary>
        public void Get()
        {
            // TryGet has already copied reply values into this object on success before
            // ThrowErrorExceptions runs on its result.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets current property values from the OLT
        /// </summary>
        /// <returns>The result of the send operation</returns>
        public GetOnuPort8021pCosTranslationRequest.SendResult TryGet()
        {
            // Send request
            GetOnuPort8021pCosTranslationRequest request = new GetOnuPort8021pCosTranslationRequest();
            // The request receives this object's PortLabel instance itself, not a clone.
            request.OnuPort = this.OnuPort;
            GetOnuPort8021pCosTranslationRequest.SendResult result = request.TrySend(olt);

            // Parse response
            if (result.IsSuccess)
            {
                // These assignments go through the property setters, so PropertyChanged fires only
                // for values that differ. Afterwards Tables holds the list instance taken from the
                // response.
                this.OnuPort = result.Response.OnuPort;
                this.Reserved = result.Response.Reserved;
                this.Tables = result.Response.Tables;
            }

            return result;
        }

        /// <summary>
        /// Sets the current property values on the OLT
        /// Throws exception on failure
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the current property values on the OLT
        /// </summary>
        /// <returns>The result of the send operation</returns>
        public SetOnuPort8021pCosTranslationRequest.SendResult TrySet()
        {
            // Send request
            SetOnuPort8021pCosTranslationRequest request = new SetOnuPort8021pCosTranslationRequest();
            // The request shares this object's OnuPort and Tables instances rather than copies of
            // them.
            request.OnuPort = this.OnuPort;
            request.Reserved = this.Reserved;
            request.Tables = this.Tables;
            SetOnuPort8021pCosTranslationRequest.SendResult result = request.TrySend(olt);

            // Parse response
            if (result.IsSuccess)
            {
                // Only OnuPort is read back from a Set reply; Reserved and Tables keep the values
                // that were sent.
                this.OnuPort = result.Response.OnuPort;
            }

            return result;
        }

        public OnuPort8021pCosTranslationUtil Clone()
        {
            // The clone shares the same OLT connection, while OnuPort and Tables are given through
            // Clone.
            OnuPort8021pCosTranslationUtil temp = new OnuPort8021pCosTranslationUtil(olt);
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
        /// The OLT connection is not compared. Two utilities on different connections with equal
        /// port, reserved byte and table entries compare equal.
        /// </summary>
        public bool Equals(OnuPort8021pCosTranslationUtil other)
        {
            if ((object)other == null) return false;

       if (!(OnuPort.Equals(other.OnuPort))) return false;
       if (!(Reserved.Equals(other.Reserved))) return false;
       if (!(Tables.EntriesEqual(other.Tables))) return false;

       return true;
        }

        /// <summary>
        /// Packs the message to binary.
        /// </summary>
        /// <param name="writer">BinaryWriter to use for output</param>
        public override void Pack(BinaryWriter writer)
        {
       // Writes OnuPort, Reserved, a one-byte count from TablesCount, then each table, the same
       // layout the Get response base packs.
       this.OnuPort.Pack(writer);
       writer.Write(this.Reserved);
       writer.Write(this.TablesCount);
       for (int index1 = 0; index1 < this.Tables.Count; index1++)
           this.Tables[index1].Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from binary.
        /// </summary>
        /// <param name="reader">BinaryReader to use for input</param>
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
            // Here the count is held in an int, but it is read as one byte, so it stays within 0
            // to 255. The loop below fills the cleared Tables up to it.
            int _TablesCount = 0;
            try
            {
         _TablesCount = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TablesCount");
            }
            // Only a MessageUnpackException from OnuPortCosTable.Unpack is rewrapped with the
            // Tables path; other exception types escape unchanged.
            try
            {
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
    }
}
