/*
 * Models a priority-to-queue mapping: an input priority type, a count byte and up to 48
 * OnuPriAndQueue entries. The count is never stored: MapCount derives it from the list, Pack
 * writes it ahead of the entries, and Unpack reads it to know how many entries to build. The
 * descriptor exposes MapCount as read-only and passes it to the Map list field as that list's
 * count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuPortPriMapping : PackableNotifyBase,  ICustomType, IEquatable<OnuPortPriMapping>
    {
        private OnuPriType inputPri;
        private BoundedList<OnuPriAndQueue> map;

        public OnuPortPriMapping()
        {
            this.inputPri = OnuPriType.Cos;
            // Minimum -1 and maximum 48; the Map setter requires any replacement list to have
            // these same bounds.
            this.map = new BoundedList<OnuPriAndQueue>(-1, 48);

        }

        public OnuPortPriMapping(OnuPriType inputPri, IEnumerable<OnuPriAndQueue> map)
                :this()
        {
            this.InputPri = inputPri;
            // The list is empty after this(), so AddRange leaves exactly the given entries.
            this.Map.AddRange(map);
        }
        
        /// <summary>
        /// Same as the enumerable overload, for entries passed as separate arguments.
        /// </summary>
        public OnuPortPriMapping(OnuPriType inputPri, params OnuPriAndQueue[] map)
                :this()
        {
            this.InputPri = inputPri;
            this.Map.AddRange(map);
        }


        public OnuPriType InputPri
        {
            get { return inputPri; }
            set
            {
                if (value == this.InputPri) return;
                inputPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InputPri"));
            }
        }

        public byte MapCount
        {
            // Derived from the list on each read; the cast to byte keeps the low eight bits, which
            // is enough for the 48-entry maximum.
            get { return (byte) Map.Count; }
        }

        public BoundedList<OnuPriAndQueue> Map
        {
            get { return map; }
            set
            {
                // Assigning the same reference does nothing; null throws; bounds other than -1 and
                // 48 throw ArgumentException.
                if (value == this.Map) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != map.MinimumEntries || value.MaximumEntries != map.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                map = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Map"));
            }
        }

        
        public bool Equals(OnuPortPriMapping other)
        {
            if (other == null)
                return false;
            // Compares the entry contents, not the list references.
            return InputPri.Equals(other.InputPri) &&
                   Map.EntriesEqual(other.Map);
        }
        

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte) InputPri);
            // The count byte comes before the entries so Unpack knows how many to read.
            writer.Write(MapCount);
            for (int i = 0; i < Map.Count; i++)
            {
                Map[i].Pack(writer);
            }
        }

        public OnuPortPriMapping Clone()
        {
            OnuPortPriMapping message = new OnuPortPriMapping();
            message.InputPri = InputPri;
            // The copied list passes through the Map setter, so its bounds must still be -1 and
            // 48.
            message.Map = Map.Clone();
            return message;
        }

        public int GetByteLength()
        {
            int total = 0;
            total += 1; // field InputPri
            total += 1; // field MapCount
            // Counts two bytes per mapping entry after the two header bytes; three entries give 1
            // + 1 + 6 = 8.
            total += 2*Map.Count;
            return total;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                InputPri = (OnuPriType) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InputPri");
            }
            // This local hides the MapCount property and holds the count read from the stream.
            byte MapCount = 0;
            try
            {
                MapCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MapCount");
            }
            try
            {
                // Clearing first removes old entries; without it they would count toward the
                // target and stay in the result.
                Map.Clear();
                // Builds a new element for each entry until the list reaches the count read; a
                // count of 0 leaves Map empty.
                while (Map.Count < MapCount)
                {
                    OnuPriAndQueue element = new OnuPriAndQueue();
                    element.Unpack(reader);
                    Map.Add(element);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is wrapped, with Map added in front of the inner
                // path; entries read before the failure stay in Map.
                throw new MessageUnpackException("Map", e.FailurePath);
            }
        }
        #region Implementation of ICloneable
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    internal class OnuPortPriMappingDescriptor 
            : StructureDescriptor<OnuPortPriMapping>
    {
        public OnuPortPriMappingDescriptor()
            : base("OnuPortPriMapping", "ONU Port Pri Mapping", "Priority mapping info",
                    Categories.PortManagement, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuPortPriMapping_InputPriFieldDescriptor(), 
                new OnuPortPriMapping_MapCountFieldDescriptor(), 
                new OnuPortPriMapping_MapFieldDescriptor(), 
            };
        }


        private class OnuPortPriMapping_InputPriFieldDescriptor
                : FieldDescriptor<OnuPriType, OnuPortPriMapping>
        {
            public OnuPortPriMapping_InputPriFieldDescriptor() :
                base("InputPri", "Input Pri", "Input priority type")
            {
            }
            public override OnuPriType GetValue(OnuPortPriMapping parent)
            {
                return parent.InputPri;
            }
            public override void SetValue(OnuPortPriMapping parent, OnuPriType value)
            {
                parent.InputPri = value;
            }
        }
        
        private class OnuPortPriMapping_MapCountFieldDescriptor
                : FieldDescriptor<byte, OnuPortPriMapping>
        {
            public OnuPortPriMapping_MapCountFieldDescriptor() :
                base("MapCount", "Map Count", "Number of elements in Map")
            {
            }
            /// <summary>
            /// MapCount is derived from Map, so the framework may read it but not set it; this
            /// descriptor has no SetValue override.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
            public override byte GetValue(OnuPortPriMapping parent)
            {
                return parent.MapCount;
            }
        }
        
        private class OnuPortPriMapping_MapFieldDescriptor
                : FieldDescriptor<BoundedList<OnuPriAndQueue>, OnuPortPriMapping>
        {
            public OnuPortPriMapping_MapFieldDescriptor() :
                base("Map", "Map", "Map of priority values to queue numbers")
            {
            }
            public override IListFieldInfo GetListInfo()
            {
                // No minimum here, a maximum of 48 as on the list, and the MapCount descriptor
                // passed as the list's count field.
                return new ListFieldInfo<OnuPriAndQueue>(
                        null, // minimum
                        48, //maximum
                        new OnuPortPriMapping_MapCountFieldDescriptor());
            }
            public override BoundedList<OnuPriAndQueue> GetValue(OnuPortPriMapping parent)
            {
                return parent.Map;
            }
            public override void SetValue(OnuPortPriMapping parent, BoundedList<OnuPriAndQueue> value)
            {
                parent.Map = value;
            }
        }
    }
}
