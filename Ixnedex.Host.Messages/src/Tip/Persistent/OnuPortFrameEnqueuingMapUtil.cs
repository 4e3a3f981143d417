/*
 * Keeps a local copy of an ONU port's frame enqueuing map: the port, a default priority, a
 * reserved byte and a bounded list of OnuPortPriMapping entries. TryGet asks the OLT for the
 * current map of OnuPort and, on success, takes every value from the reply. TrySet sends all
 * fields and refreshes only OnuPort. Get and Set raise errors instead of returning the result.
 * Pack and Unpack use a count-prefixed layout, and TablesCount is derived from the list rather
 * than stored.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent {
   public class OnuPortFrameEnqueuingMapUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortFrameEnqueuingMapUtil> {

      private OltCommunication olt;
      private PortLabel onuPort;
      private byte defaultPri;
      private byte reserved;
      /// <summary>
      /// Created empty in the constructor. Its MinimumEntries and MaximumEntries set the bounds
      /// that every replacement list must share.
      /// </summary>
      private BoundedList<OnuPortPriMapping> tables;

      public OnuPortFrameEnqueuingMapUtil(OltCommunication olt) {
         ReInitializeOltConnection(olt);
         onuPort = new PortLabel();
         defaultPri = 0;
         reserved = 0;
         tables = new BoundedList<OnuPortPriMapping>();
      }

      public OnuPortFrameEnqueuingMapUtil() : this(null) {

      }

      #region OnuPort

      public PortLabel OnuPort {
         get {
            return onuPort; 
         }
         set { 
            if (value == OnuPort) return;
            if (value == null) {
               throw new System.ArgumentNullException();
            }
            onuPort = value;
            OnPropertyChanged(new PropertyChangedEventArgs("OnuPort")); 
         }
      }

      #endregion

      #region DefaultPri

      public byte DefaultPri {
         get {
            return defaultPri; 
         }
         set { 
            if (value == DefaultPri) return;
            defaultPri = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DefaultPri")); 
         }
      }

      #endregion

      #region Reserved

      public byte Reserved {
         get {
            return reserved; 
         }
         set { 
            if (value == Reserved) return;
            reserved = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Reserved")); 
         }
      }

      #endregion

      #region TablesCount

      /// <summary>
      /// Read-only and derived from Tables.Count. The unchecked cast keeps the low eight bits, so 3
      /// entries give 3 but 257 would give 1.
      /// </summary>
      public byte TablesCount {
         get {
            unchecked { return (byte) Tables.Count; }
         }
      }

      #endregion

      #region Tables

      public BoundedList<OnuPortPriMapping> Tables {
         get {
            return tables; 
         }
         // This setter uses reference equality, unlike the value comparisons in the other setters,
         // so assigning a different list with identical entries still replaces it and raises
         // PropertyChanged. A list with other bounds is rejected with ArgumentException.
         set { 
            if (System.Object.ReferenceEquals(value, Tables)) return;
            if (value == null) {
               throw new System.ArgumentNullException();
            }
            if (value.MinimumEntries != tables.MinimumEntries || 
                value.MaximumEntries != tables.MaximumEntries) {
               throw new System.ArgumentException("MinimumEntries and MaximumEntries " +
                  "must match current value");
            }
            tables = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Tables")); 
         }
      }

      #endregion

      public void ReInitializeOltConnection(OltCommunication olt) {
         this.olt = olt;
      }

      public void Get() {
         ((SendRawMessageResponse) TryGet()).ThrowErrorExceptions();
      }

      /// <summary>
      /// Only OnuPort is sent, and the request shares this instance's PortLabel. On success, Tables
      /// is replaced by the reply's list object, which must have the same bounds as the current
      /// list. Otherwise the setter throws after OnuPort, DefaultPri and Reserved have already been
      /// updated.
      /// </summary>
      public GetOnuPortFrameEnqueuingMapRequest.SendResult TryGet() {
         var msg = new GetOnuPortFrameEnqueuingMapRequest();
         msg.OnuPort = this.OnuPort;
         var result = msg.TrySend(olt);
         if (result.IsSuccess) {
            OnuPort = result.Response.OnuPort;
            DefaultPri = result.Response.DefaultPri;
            Reserved = result.Response.Reserved;
            Tables = result.Response.Tables;
         }
         return result;
      }

      public void Set() {
         ((SendRawMessageResponse) TrySet()).ThrowErrorExceptions();
      }

      /// <summary>
      /// The request shares the current PortLabel and list objects rather than copies. Only OnuPort
      /// is taken back from the reply; DefaultPri, Reserved and Tables keep what was sent.
      /// </summary>
      public SetOnuPortFrameEnqueuingMapRequest.SendResult TrySet() {
         var msg = new SetOnuPortFrameEnqueuingMapRequest();
         msg.OnuPort = this.OnuPort;
         msg.DefaultPri = this.DefaultPri;
         msg.Reserved = this.Reserved;
         msg.Tables = this.Tables;
         var result = msg.TrySend(olt);
         if (result.IsSuccess) {
            OnuPort = result.Response.OnuPort;
         }
         return result;
      }

      /// <summary>
      /// The connection is shared. OnuPort and Tables go through their Clone methods, and the
      /// cloned list then passes through the Tables setter and its bounds check.
      /// </summary>
      public OnuPortFrameEnqueuingMapUtil Clone() {
         OnuPortFrameEnqueuingMapUtil clone = new OnuPortFrameEnqueuingMapUtil(olt);
         clone.OnuPort = this.OnuPort.Clone();
         clone.DefaultPri = this.DefaultPri;
         clone.Reserved = this.Reserved;
         clone.Tables = this.Tables.Clone();
         return clone;
      }

      object ICloneable.Clone() {
         return Clone();
      }

      /// <summary>
      /// Tables is compared with EntriesEqual rather than Equals; the OLT connection plays no part.
      /// </summary>
      public bool Equals(OnuPortFrameEnqueuingMapUtil other) {
         if ((object) other == null) return false;
         return OnuPort.Equals(other.OnuPort) && 
            DefaultPri.Equals(other.DefaultPri) && 
            Reserved.Equals(other.Reserved) && 
            Tables.EntriesEqual(other.Tables);
      }

      /// <summary>
      /// Layout is OnuPort, DefaultPri, Reserved, one count byte, then each entry in list order.
      /// For two entries, the count byte is 2, followed by both packed mappings.
      /// </summary>
      public override void Pack(BinaryWriter writer) { 
         OnuPort.Pack(writer);
         writer.Write(DefaultPri);
         writer.Write(Reserved);
         writer.Write(TablesCount);
         for (int j = 0; j < Tables.Count; j++) {
            Tables[j].Pack(writer);
         }
      }

      /// <summary>
      /// OnuPort is unpacked into the existing PortLabel without raising PropertyChanged. The other
      /// scalar fields go through their setters, and each read failure is reported under its own
      /// field name.
      /// </summary>
      public override void Unpack(BinaryReader reader) {
         try {
            OnuPort.Unpack(reader);
         } catch (Exception) {
            throw new MessageUnpackException("OnuPort");
         }

         try {
            DefaultPri = reader.ReadByte();
         } catch (Exception) {
            throw new MessageUnpackException("DefaultPri");
         }

         try {
            Reserved = reader.ReadByte();
         } catch (Exception) {
            throw new MessageUnpackException("Reserved");
         }

         // A local holds the count read from the stream, because TablesCount has no setter.
         byte _TablesCount = 0;

         try {
            _TablesCount = reader.ReadByte();
         } catch (Exception) {
            throw new MessageUnpackException("TablesCount");
         }

         // The list is cleared first, so unpacking replaces entries rather than appending them.
         // Entries are then read until the list holds the announced count, so a count of 0 leaves
         // it empty. A MessageUnpackException from an entry is rethrown under "Tables" with that
         // entry's FailurePath, and entries read before the failure stay in the list.
         try {
            Tables.Clear();
            while (Tables.Count < _TablesCount) {
               OnuPortPriMapping tmp = new OnuPortPriMapping();
               tmp.Unpack(reader);
               Tables.Add(tmp);
            }
         } catch (MessageUnpackException e) {
            throw new MessageUnpackException("Tables", e.FailurePath);
         }
      }
   }
}
