/*
 * Models a software-download provisioning body whose data type is the raw value 0 and whose
 * payload is kept as an uninterpreted run of bytes, plus descriptors exposing that byte list to
 * the framework. Pack writes the inherited part and then every byte in list order, and the
 * specific byte length is simply the list count. Unpacking clears the list and reads bytes until
 * the stream ends. Because that loop consumes everything, the trailing unparsedBytes capture
 * always sees an empty remainder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoSoftwareDownloadProvUnknown : TelbezoSoftwareDownloadProvBase, IEquatable<TelbezoSoftwareDownloadProvUnknown>
    {
        /// <summary>
        /// The payload list; a replacement must carry the same entry bounds as this one.
        /// </summary>
        private BoundedList<byte> unknown;
        
        public TelbezoSoftwareDownloadProvUnknown()
        {
            unknown = new BoundedList<byte>();
            // The data type is fixed at construction from the number 0, cast to the enum.
            base.DataType = (TelbezoSoftwareDownloadDataType) 0;
        }
        
        /// <summary>
        /// Appends to the list made by the default constructor rather than replacing it, so its
        /// bounds stay those of a new BoundedList.
        /// </summary>
        public TelbezoSoftwareDownloadProvUnknown(ushort tid, IEnumerable<byte> unknown) : this()
        {
            Tid = tid;
            Unknown.AddRange(unknown);
        }
        
        /// <summary>
        /// Same as the enumerable overload; params lets callers pass bytes inline.
        /// </summary>
        public TelbezoSoftwareDownloadProvUnknown(ushort tid, params byte[] unknown) : this()
        {
            Tid = tid;
            Unknown.AddRange(unknown);
        }
        
        public BoundedList<byte> Unknown
        {
            get { return unknown; }
            
            set
            {
                // Reassigning the current list is a no-op; a null list throws only after that
                // check.
                if (value == Unknown)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                // Minimum and maximum entry counts must equal those of the current list, so
                // swapping lists cannot change the limits.
                if (value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }
        
        public bool Equals(TelbezoSoftwareDownloadProvUnknown other)
        {
            if (other == null)
                return false;
            
            // Lists are compared by their entries through EntriesEqual, not by reference.
            return
                base.Equals(other) &&
                Unknown.EntriesEqual(other.Unknown);
        }
        
        public override bool Equals(TelbezoSoftwareDownloadProvBase other)
        {
            return other != null &&
                typeof(TelbezoSoftwareDownloadProvUnknown).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoSoftwareDownloadProvUnknown)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Each entry is written as one byte, so a 3-entry list adds exactly 3 bytes after the
            // base part.
            for (int i1 = 0; i1 < Unknown.Count; i1++)
            {
                writer.Write(Unknown[i1]);
            }
        }
        

        public TelbezoSoftwareDownloadProvUnknown CloneSpecific()
        {
            TelbezoSoftwareDownloadProvUnknown ret = new TelbezoSoftwareDownloadProvUnknown();
            
            ret.Tid = Tid;
            // The list's own Clone is used instead of sharing this instance's list; Tid and
            // DataType are copied as well.
            ret.Unknown = Unknown.Clone();
            ret.DataType = DataType;

            return ret;
        }
        

        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            
            // Equal to the entry count: a 4-byte list gives 4.
            ret += Unknown.Count;

            return ret;
        }
        

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            try
            {
                // Cleared first so unpacking into a reused instance does not append to earlier
                // bytes.
                Unknown.Clear();
                // Consumes every remaining byte, one at a time, until the position reaches the
                // stream length.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var itemTelbezoSoftwareDownloadProvUnknown_Unknown = reader.ReadByte();
                    Unknown.Add(itemTelbezoSoftwareDownloadProvUnknown_Unknown);
                }
            }
            catch (Exception)
            {
                // Any failure inside the loop is reported as a MessageUnpackException naming
                // Unknown.
                throw new MessageFramework.MessageUnpackException("Unknown");
            }
            
            // The loop leaves the position at the length, so this reads zero bytes and stores an
            // empty collection.
            unparsedBytes =
                new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        

        public override object Clone()
        {
            return CloneSpecific();
        }
    }


    class TelbezoSoftwareDownloadProvUnknownDescriptor : StructureDescriptor<TelbezoSoftwareDownloadProvUnknown>
    {
        public TelbezoSoftwareDownloadProvUnknownDescriptor() :
            base("TelbezoSoftwareDownloadProvUnknown", "TELBEZO Software Download Prov Unknown", "", Categories.Misc, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoSoftwareDownloadProvUnknown_UnknownFieldDescriptor (),
            };
        }
    }
    
    class TelbezoSoftwareDownloadProvUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoSoftwareDownloadProvUnknown>
    {
        public TelbezoSoftwareDownloadProvUnknown_UnknownFieldDescriptor() :
            base("Unknown", "Unknown", "")
        {
        }
        
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(null, null, null, null); }
        
        public override BoundedList<byte> GetValue(TelbezoSoftwareDownloadProvUnknown parent) { return parent.Unknown; }
        
        public override void SetValue(TelbezoSoftwareDownloadProvUnknown parent, BoundedList<byte> value) { parent.Unknown = value; }
    }
}
